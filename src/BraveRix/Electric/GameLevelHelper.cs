using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveRix.Electric
{
    /// <summary>
    /// Picks from a song's notes where map code B turns the camera, narrows the road and jumps,
    /// and gives the player's steering tuning; the higher the track's level, the more often.
    /// It runs on the map's worker thread, so it reads the configs and touches no engine object.
    /// Every point it returns is one of the note times it was given, so callers can match them.
    /// </summary>
    public static class GameLevelHelper
    {
        /// <summary>
        /// True while the map comes from code B: the player then turns the camera at its points.
        /// </summary>
        public static bool Active = false;

        static int GetLevel(int trackIdx)
        {
            Track track = Config.tracksConfig?.trackList?.FirstOrDefault(t => t.index == trackIdx);
            return Math.Max(track != null ? track.level : 1, 1);
        }

        /// <summary>
        /// Splits the notes into runs in which each note follows the one before by less than
        /// minGap; a note on its own is a chain of one.
        /// </summary>
        public static List<List<double>> GetNoteChains(List<double> notes, float minGap)
        {
            var chains = new List<List<double>>();
            for (int i = 0; i < notes.Count; i++)
            {
                if (i == 0 || notes[i] - notes[i - 1] >= minGap)
                    chains.Add(new List<double>());
                chains[chains.Count - 1].Add(notes[i]);
            }
            return chains;
        }

        /// <summary>
        /// A camera turn every few notes: every 16th at level 1, down to every 6th.
        /// </summary>
        public static List<double> GetCameraValid(List<double> notes, int trackIdx)
        {
            int every = Math.Max(6, 17 - GetLevel(trackIdx));
            return notes.Where((t, i) => i > 0 && i < notes.Count - 1 && i % every == 0).ToList();
        }

        /// <summary>
        /// The note after a chain of three or more quick notes (closer than minGap) is reached by
        /// a narrow road when the gap before it is long enough: smallForBeat, and at least two
        /// road units, maxTimePerNote being the time of one.
        /// </summary>
        public static List<double> GetSmallAtChainValid(List<double> notes, int trackIdx, float smallForBeat, float minGap, float maxTimePerNote)
        {
            var points = new List<double>();
            double minLength = Math.Max(smallForBeat, 2 * maxTimePerNote);
            int next = 0;
            foreach (var chain in GetNoteChains(notes, minGap))
            {
                next += chain.Count;
                if (chain.Count >= 3 && next < notes.Count - 1 && notes[next] - notes[next - 1] >= minLength)
                    points.Add(notes[next]);
            }
            return points;
        }

        /// <summary>
        /// More narrow roads on the other long gaps: of the notes reached after at least
        /// smallForBeat that are no chain point, every 8th at level 1, down to every 2nd.
        /// continuity gets the indexes of those notes, executed the ones chosen.
        /// </summary>
        public static List<double> GetSmallValid(List<double> notes, List<double> smallPoints, int trackIdx, float smallForBeat, out List<int> continuity, out List<int> executed)
        {
            int every = Math.Max(2, 9 - GetLevel(trackIdx));
            continuity = new List<int>();
            executed = new List<int>();
            for (int i = 2; i < notes.Count - 1; i++)
            {
                if (notes[i] - notes[i - 1] < smallForBeat || smallPoints.Contains(notes[i]))
                    continue;
                continuity.Add(i);
                if (continuity.Count % every == 0)
                    executed.Add(i);
            }
            return executed.Select(i => notes[i]).ToList();
        }

        /// <summary>
        /// Jumps: a note can be one when the gap after it (jump pad and landing) is at least
        /// jumpForBeat and the road to the next note is not narrow; of those, jumps are at least
        /// 8 notes apart at level 1, down to 2. continuity gets the indexes of the candidates,
        /// executed the ones chosen.
        /// </summary>
        public static List<double> GetJumpValid(List<double> notes, List<double> smallPoints, int trackIdx, float jumpForBeat, out List<int> continuity, out List<int> executed)
        {
            int minRun = Math.Max(2, 9 - GetLevel(trackIdx));
            continuity = new List<int>();
            executed = new List<int>();
            int last = 0;
            for (int i = 2; i < notes.Count - 1; i++)
            {
                if (notes[i + 1] - notes[i] < jumpForBeat || smallPoints.Contains(notes[i + 1]))
                    continue;
                continuity.Add(i);
                if (i - last >= minRun)
                {
                    executed.Add(i);
                    last = i;
                }
            }
            return executed.Select(i => notes[i]).ToList();
        }

        /// <summary>
        /// Seconds the player takes to steer back onto the ideal line after a turn: 1 at level
        /// 1, less on harder tracks, never under 0.5.
        /// </summary>
        public static float GetAutoCorrect(int trackIdx)
        {
            return Math.Max(0.5f, 1.05f - 0.05f * GetLevel(trackIdx));
        }

        /// <summary>
        /// Per star count (0 to 3), how much shorter the steering time gets, in thousandths.
        /// </summary>
        public static float[] GetDeltaLevels()
        {
            return new float[] { 0, 100, 200, 300 };
        }
    }
}

using System;

namespace BraveRix.Electric
{
    /// <summary>
    /// The game's settings, read from the config bundle's JSON.
    /// </summary>
    [Serializable]
    public class GameConfig
    {
        /// <summary>
        /// Song progress, in percent, of each of the three stars; the last is 100 (a completed run).
        /// </summary>
        public int[] pointStar;
        /// <summary>
        /// Turns between narrow roads, per part of the song (before, between, after the stars).
        /// </summary>
        public int[] smallRoadRatePerStar;
        /// <summary>
        /// Turns between jumps, per part of the song.
        /// </summary>
        public int[] jumpRatePerStar;
        /// <summary>
        /// How far the smallest note gap moves from the slow toward the fast speed's, in
        /// percent, per part of the song.
        /// </summary>
        public int[] minTimePerNoteLevel;
        /// <summary>
        /// Road length, in units, that a narrow road needs after a turn.
        /// </summary>
        public float minDistanceForSmallRoad;
        public int smoothCameraLevel;
        /// <summary>
        /// Tiles shown ahead of and behind the player.
        /// </summary>
        public int mapOffsetAppear;
        public float minPlayerSpeed;
        /// <summary>
        /// A tap closer than this to its tile is perfect.
        /// </summary>
        public float pointBonusRange;
        public bool easyMode;
        public GraphicQuality graphicQuality;
    }
}

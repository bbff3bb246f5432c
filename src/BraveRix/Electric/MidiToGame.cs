/*
 * Turns a list of timed notes into a path of PlayerState entries, or into analysis figures, for a
 * track. Each method first thins the notes so that every kept time lies more than a minimum gap
 * after the previous kept one, with the first gap measured from zero. Three methods then pad that
 * list with a lead-in time one unit before the first note and a tail two units after the last.
 * They walk the padded list, choosing a turn for each time among UP, LEFTUP and RIGHTUP and
 * emitting a NORMAL entry followed by the turn entry. MidiToStepsCode decides jumps and small
 * roads itself from star-point sections and counters, while MidiToStepsCodev2 and
 * MidiAnalysisForGameLevel take jump, small-road and camera times from GameLevelHelper. They read
 * and write shared settings on Config.gameConfig, filling missing arrays with defaults and
 * overwriting minDistanceForSmallRoad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// Has no instance state; apart from the static jumpDistance, all shared state lives in
    /// Config.gameConfig, Config.curTrack and GameLevelHelper.
    /// </summary>
    public class MidiToGame
    {
        /// <summary>
        /// Feeds the minimum spacing around a jump, (jumpDistance + 1) / (playerSpeed * 60); with
        /// 2.85 and speed 3.2 that is 3.85 / 192 ≈ 0.0201. As a mutable static, any change affects
        /// every later call.
        /// </summary>
        public static float jumpDistance = 2.85f;

        /// <summary>
        /// Splits the song into three sections at the star points and applies per-section rates for
        /// small roads and jumps. playerSpeed sets the shortest note gap, 1/(60*playerSpeed), and
        /// minSpeed the longest, 1/(60*minSpeed). The gap required at each note lies between them,
        /// according to the time level of its progress.
        /// </summary>
        public static List<PlayerState> MidiToStepsCode(List<NoteData> noteData, float playerSpeed = 3.2f, float minSpeed = 2.4f)
        {
            // Clears the GameLevelHelper.Active flag, which MidiToStepsCodev2 sets to true.
            GameLevelHelper.Active = false;
            // Section boundaries are fractions of the song scale, defaulting to 0.4 and 0.7;
            // pointStar holds percentages, so pointStar {40, 70} gives the same values.
            double threshold = 0.4;
            double threshold2 = 0.7;
            if (Config.gameConfig != null && Config.gameConfig.pointStar != null && Config.gameConfig.pointStar.Length >= 2)
            {
                threshold = Config.gameConfig.pointStar[0] * 0.01;
                threshold2 = Config.gameConfig.pointStar[1] * 0.01;
            }
            // Defaults are written into the shared config, so they persist for later calls.
            // Entries 0, 1 and 2 serve the first, second and third section, and shorter arrays
            // reuse their last entry.
            if (Config.gameConfig.smallRoadRatePerStar == null || Config.gameConfig.smallRoadRatePerStar.Length <= 0)
            {
                Config.gameConfig.smallRoadRatePerStar = new int[] { 10, 6, 3 };
            }
            // Counted in units of maxTimePerNote: with 3 at speed 3.2, a small road needs at least
            // 3/192 ≈ 0.0156 since the previous turn.
            if (Config.gameConfig.minDistanceForSmallRoad <= 0)
            {
                Config.gameConfig.minDistanceForSmallRoad = 3;
            }

            // jumpRatePerStar gives how many non-jump turns must pass in a section before the same
            // direction may be kept again as a jump.
            if (Config.gameConfig.jumpRatePerStar == null || Config.gameConfig.jumpRatePerStar.Length <= 0)
            {
                Config.gameConfig.jumpRatePerStar = new int[] { 1, 1, 1 };
            }

            List<PlayerState> playerStates = new List<PlayerState>();
            // Progress below is measured against the time of the last input note, whether or not
            // that note survives filtering.
            float totalTime = noteData.LastOrDefault<NoteData>().atTime;
            // Directions are drawn from this generator, so two calls on the same notes can give
            // different paths.
            System.Random rand = new System.Random();

            // With the defaults, maxTimePerNote = 1/192 ≈ 0.0052 and minTimePerNote = 1/144 ≈
            // 0.0069, so the "max" is the smaller gap whenever playerSpeed exceeds minSpeed.
            float maxTimePerNote = 1 / (60 * playerSpeed);
            float minTimePerNote = 1 / (60 * minSpeed);

            List<double> validNotes = new List<double>();
            double validNoteBefore = 0;
            double minGapTime = 100;
            // Keeps a note only if it lies more than the required gap after the last kept note;
            // dropped notes do not move the reference. Example with a gap of 0.0052: after a kept
            // 1.000, a note at 1.003 is dropped (gap 0.003) and one at 1.006 is kept (gap 0.006).
            foreach (NoteData note in noteData)
            {
                if (validNotes.Count > 0)
                {
                    validNoteBefore = validNotes[validNotes.Count - 1];
                }
                float time = note.atTime;
                double gap = time - validNoteBefore;
                // Progress is in percent of totalTime; a note at 30 of 120 gives 25, which
                // GetTimeLevelPerStarPoint maps to a level from minTimePerNoteLevel.
                float progress = (float)(100 * time / totalTime);
                float timeLevel = GetTimeLevelPerStarPoint(progress);
                // Interpolates from minTimePerNote at level 0 to maxTimePerNote at level 100. With
                // defaults and level 50: 0.00694 + (0.00521 − 0.00694) × 0.5 ≈ 0.00608, so with
                // these speeds the higher-level parts of the song admit denser notes.
                float minTimePerNoteReal = minTimePerNote + (maxTimePerNote - minTimePerNote) * timeLevel * 0.01f;
                if (gap > minTimePerNoteReal )
                {
                    if (gap < minGapTime)
                    {
                        minGapTime = gap;
                    }
                    validNotes.Add(time);
                }
            }
            // This is the same list object as validNotes, so the inserts below change both. At
            // least one note must survive filtering, because indexing [0] on an empty list throws.
            List<double> validNotesWrapped = validNotes;
            // Pads with a lead-in and a tail: a first note at 2.0 and a last note at 50.0 give
            // 1.0, 2.0, …, 50.0, 52.0.
            validNotesWrapped.Insert(0, validNotesWrapped[0] - 1);
            validNotesWrapped.Add(validNotesWrapped[validNotesWrapped.Count - 1] + 2);

            // Counts non-jump turns since the last jump; a jump is allowed only once this count
            // reaches minContinueForRoadChange.
            int curContinueRoadCount = 0;
            int minContinueForRoadChange = Config.gameConfig.jumpRatePerStar[0];
            // smallRoad is a pending flag, set in a section branch and consumed by the next NORMAL
            // entry; durationFromLastSmall counts non-jump turns since the last small road.
            bool smallRoad = false;
            int durationFromLastSmall = 0;

            double lastNoteTime = 0;
            // In easy mode, playerLevel caps curLevel, the jumps taken in the current section, and
            // maxLevel caps alreadySmallNum, the total number of small roads. isIn records the
            // section reached (0, 1 or 2) and never goes back.
            float playerLevel = Config.curTrack.level;
            float curLevel = 0;
            float maxLevel = Config.curTrack.level - 2;
            float alreadySmallNum = 0;
            float isIn = 0;
            // Factor in maxLevel = floor(level × 0.4 × (isIn + 1)); a track level of 5 gives caps
            // of 2, 4 and 6 small roads for the three sections.
            float alreadyInBeChanging = 0.4f;
            for (int idx = 0; idx < validNotesWrapped.Count; idx++)
            {
                // Time of the following padded entry, or 10000 on the last entry so the spacing
                // test does not block it.
                double currentNoteTime = (idx + 1 < validNotesWrapped.Count) ? validNotesWrapped[idx + 1] : 10000;
                // The previous turn is the last entry whose mapType is LEFTUP or later in the enum
                // order; before any such entry exists, lastMapType defaults to UP.
                PlayerState lastPlayerState = playerStates.LastOrDefault(c => c.mapType >= MapType.LEFTUP);

                MapType lastMapType = lastPlayerState?.mapType ?? MapType.UP;


                // A small road is considered only when none is pending, this is not the tail
                // entry, a previous turn exists and was not a jump, and at least
                // minDistanceForSmallRoad × maxTimePerNote has passed since that turn.
                bool isSmall = !smallRoad && idx < (validNotesWrapped.Count - 1) && lastPlayerState != null &&
                        lastPlayerState.isJump == false && validNotesWrapped[idx] - lastPlayerState.atTime >= Config.gameConfig.minDistanceForSmallRoad * maxTimePerNote;

                // Section test: with threshold 0.4 and validNoteBefore 100, times below 40 take
                // the first branch, times below 70 the second and the rest the third.
                // validNoteBefore still holds the last kept time as of the final input note.
                if (validNotesWrapped[idx] < threshold * validNoteBefore)
                {
                    //the first part: likely rate configure
                    if (isSmall)
                    {
                        // In easy mode the total number of small roads is capped at maxLevel;
                        // otherwise only the spacing from smallRoadRatePerStar applies.
                        if (alreadySmallNum < maxLevel || Config.gameConfig.easyMode == false)
                        {
                            if (durationFromLastSmall >= Config.gameConfig.smallRoadRatePerStar[0])
                            {
                                durationFromLastSmall = 0;
                                smallRoad = true;
                                alreadySmallNum++;
                            }
                        }
                    }
                    // Sets the jump cap for this section: the track level in the first section, +1
                    // in the second and +2 in the third.
                    playerLevel = Config.curTrack.level;
                    maxLevel = Mathf.FloorToInt(Config.curTrack.level * alreadyInBeChanging * (isIn + 1));
                }
                else if (validNotesWrapped[idx] < threshold2 * validNoteBefore)
                {
                    // On first entry into the second section, the jump count for the section
                    // restarts.
                    if (isIn == 0)
                    {
                        curLevel = 0;
                        isIn = 1;
                    }

                    //the second part: half rate configure
                    if (isSmall)
                    {
                        if (alreadySmallNum < maxLevel || Config.gameConfig.easyMode == false)
                        {
                            // Min clamps the index, so a one-entry array still works.
                            if (durationFromLastSmall >= Config.gameConfig.smallRoadRatePerStar[Mathf.Min(1, Config.gameConfig.smallRoadRatePerStar.Length - 1)])
                            {
                                durationFromLastSmall = 0;
                                smallRoad = true;
                                alreadySmallNum++;
                            }
                        }
                    }
                    playerLevel = Config.curTrack.level + 1;
                    maxLevel = Mathf.FloorToInt(Config.curTrack.level * alreadyInBeChanging * (isIn + 1));
                }
                else
                {
                    if (isIn == 1)
                    {
                        curLevel = 0;
                        isIn = 2;
                    }

                    //the last part: really small configure
                    if (isSmall)
                    {
                        if (alreadySmallNum < maxLevel || Config.gameConfig.easyMode == false)
                        {
                            if (durationFromLastSmall >= Config.gameConfig.smallRoadRatePerStar[Mathf.Min(2, Config.gameConfig.smallRoadRatePerStar.Length - 1)])
                            {
                                durationFromLastSmall = 0;
                                smallRoad = true;
                                alreadySmallNum++;
                            }
                        }
                    }
                    playerLevel = Config.curTrack.level + 2;
                    maxLevel = Mathf.FloorToInt(Config.curTrack.level * alreadyInBeChanging * (isIn + 1));
                }
                //logic that impact on the next turn plan
                List<MapType> mapTypes = new List<MapType>();
                mapTypes.Add(MapType.UP);
                mapTypes.Add(MapType.LEFTUP);
                mapTypes.Add(MapType.RIGHTUP);

                // The candidate list never holds DOWN, LEFT or RIGHT, so removing them has no
                // effect and the switch only strips the opposite diagonal. After LEFTUP the
                // options are UP and LEFTUP, after RIGHTUP they are UP and RIGHTUP, and after UP
                // all three remain.
                switch (lastMapType)
                {
                    case MapType.UP:
                        mapTypes.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mapTypes.Remove(MapType.RIGHT);
                        mapTypes.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mapTypes.Remove(MapType.LEFT);
                        mapTypes.Remove(MapType.LEFTUP);
                        break;
                }

                //a few cases that can not continue turn with last direction  
                if (curLevel >= playerLevel && Config.gameConfig.easyMode || lastPlayerState == null || currentNoteTime - validNotesWrapped[idx] <= (jumpDistance + 1) / (playerSpeed * 60) || curContinueRoadCount < minContinueForRoadChange)
                {
                    // At least one option remains: after UP, LEFTUP and RIGHTUP stay; after either
                    // diagonal, UP stays.
                    mapTypes.Remove(lastMapType);
                }

                MapType curPlayerMapType = mapTypes[rand.Next(0, mapTypes.Count)];
                // If keeping the direction is allowed and still offered, it overrides the random
                // pick and counts toward curLevel as a jump.
                if (curContinueRoadCount >= minContinueForRoadChange && mapTypes.Contains(lastMapType))
                {
                    curPlayerMapType = lastMapType;
                    curLevel += 1;
                }

                // Every entry after the lead-in gets a NORMAL entry at the same time, placed
                // before its turn. The pending small-road flag goes onto that NORMAL entry and is
                // then cleared, so turn entries here carry isSmall false.
                if (idx != 0)
                {
                    playerStates.Add(new PlayerState() { mapType = MapType.NORMAL, atTime = (float)validNotesWrapped[idx], isSmall = smallRoad });
                    smallRoad = false;
                }
                playerStates.Add(new PlayerState()
                {
                    mapType = (idx == 0) ? MapType.BEGIN : curPlayerMapType,
                    atTime = (float)validNotesWrapped[idx],
                    isJump = curPlayerMapType == lastMapType,
                    isSmall = smallRoad,
                });

                // A jump resets the counter and sets a new required count from jumpRatePerStar for
                // the current section. Any other turn advances both counters, which gate the next
                // jump and the next small road.
                if (curPlayerMapType == lastMapType)
                {
                    curContinueRoadCount = 0;
                    minContinueForRoadChange = (validNotesWrapped[idx] < threshold * validNoteBefore) ? Config.gameConfig.jumpRatePerStar[0] :
                        ((validNotesWrapped[idx] < threshold2 * validNoteBefore) ? Config.gameConfig.jumpRatePerStar[Mathf.Min(1, Config.gameConfig.jumpRatePerStar.Length - 1)] : Config.gameConfig.jumpRatePerStar[Mathf.Min(2, Config.gameConfig.jumpRatePerStar.Length - 1)]);
                }
                else
                {
                    curContinueRoadCount++;
                    durationFromLastSmall++;
                }
            }

            int firstSmallIndex = 0;
            // Scans at most the first 10 entries, stopping at the first one whose mapType is at or
            // after LEFTUP, and records the last NORMAL entry seen. When that NORMAL entry lies
            // past index 0, every entry before it is dropped.
            for (int i = 0; i < 10 && playerStates[i].mapType < MapType.LEFTUP; i++)
            {
                if (playerStates[i].mapType == MapType.NORMAL)
                {
                    firstSmallIndex = i;
                }
            }
            // Removing index 0 firstSmallIndex times drops exactly the entries before the recorded
            // NORMAL entry.
            for (int i = 0; i < firstSmallIndex; i++)
            {
                playerStates.RemoveAt(0);
            }
            // Strips trailing NORMAL entries but never entry 0. i follows the shrinking list,
            // since each pass removes the current last entry.
            for (int i = playerStates.Count - 1; i > 0 && playerStates[i].mapType == MapType.NORMAL; i--)
            {
                playerStates.RemoveAt(playerStates.Count - 1);
            }

            return playerStates;
        }

        /// <summary>
        /// Returns the level of the first star point that progress has not reached, or 100 past
        /// them all. Without pointStar the default star points 40 and 70 apply, and
        /// minTimePerNoteLevel must be at least as long as the star points used.
        /// </summary>
        public static float GetTimeLevelPerStarPoint(double progress)
        {
            // Fills the shared config with 50, 85 and 100 when the array is missing or empty.
            if (Config.gameConfig.minTimePerNoteLevel == null || Config.gameConfig.minTimePerNoteLevel.Length == 0)
            {
                Config.gameConfig.minTimePerNoteLevel = new int[] { 50, 85, 100 };
            }

            // A null pointStar falls back to 40 and 70 without that fallback being stored in the
            // config; progress is compared in percent.
            int[] pointStar = Config.gameConfig.pointStar ?? new int[] { 40, 70 };
            // With the defaults, progress 55 is not below 40 but is below 70, so index 1 gives 85;
            // progress 80 passes both points and gives 100.
            for (int i = 0; i < pointStar.Length; i++)
            {
                if (progress < pointStar[i])
                {
                    return Config.gameConfig.minTimePerNoteLevel[i];
                }
            }
            return 100f;
        }

        /// <summary>
        /// Uses the same padding and turn rules as MidiToStepsCode. Jump, small-road and camera
        /// times come from GameLevelHelper for trackIndex instead of section counters, and the gap
        /// filter uses a fixed maxTimePerNote.
        /// </summary>
        public static List<PlayerState> MidiToStepsCodev2(List<NoteData> noteData, int trackIndex, float playerSpeed = 3.2f, float minSpeed = 2.4f)
        {
            // Sets the GameLevelHelper.Active flag that MidiToStepsCode clears.
            GameLevelHelper.Active = true;
            List<PlayerState> playerStates = new List<PlayerState>();
            System.Random rand = new System.Random();

            // 0.145 yields minTimePerNoteReal = 1/8.7 ≈ 0.115 and, below, smallForBeat = 3/8.7 ≈
            // 0.345; jumpForBeat is 3.85/192 ≈ 0.0201 at the default speed.
            float minTimePerNote = 0.145f;
            float minTimePerNoteReal = 1 / (60 * minTimePerNote);
            float maxTimePerNote = 1 / (60 * playerSpeed);

            List<double> validNotes = new List<double>();
            double validNoteBefore = 0;
            double minGapTime = 100;
            foreach (NoteData note in noteData)
            {
                if (validNotes.Count > 0)
                {
                    validNoteBefore = validNotes[validNotes.Count - 1];
                }
                float time = note.atTime;
                double gap = time - validNoteBefore;
                // Only the fixed gap 1/(60 × playerSpeed) applies here, about 0.0052 at the
                // default speed.
                if (gap > maxTimePerNote)
                {
                    if (gap < minGapTime)
                    {
                        minGapTime = gap;
                    }
                    validNotes.Add(time);
                }
            }
            // Same list as validNotes, so the helpers below receive the padded list, lead-in and
            // tail included.
            List<double> validNotesWrapped = validNotes;
            validNotesWrapped.Insert(0, validNotesWrapped[0] - 1);
            validNotesWrapped.Add(validNotesWrapped[validNotesWrapped.Count - 1] + 2);

            bool smallRoad = false;
            // Overwrites the shared config value for every later reader, including
            // MidiToStepsCode.
            Config.gameConfig.minDistanceForSmallRoad = 3;
            float jumpForBeat = (jumpDistance + 1) / (playerSpeed * 60);
            float smallForBeat = Config.gameConfig.minDistanceForSmallRoad / (minTimePerNote * 60); ;
            List<int> executed = new List<int>();
            List<int> continuity = new List<int>();

            // Small points from chains feed the verification call, and both sets together feed the
            // jump search, so these calls must run in this order.
            List<double> cameras = GameLevelHelper.GetCameraValid(validNotes, trackIndex);
            List<double> smallPoints = GameLevelHelper.GetSmallAtChainValid(validNotes, trackIndex, smallForBeat, minTimePerNoteReal, maxTimePerNote);
            List<double> verifiedSmallPoints = GameLevelHelper.GetSmallValid(validNotes, smallPoints, trackIndex, smallForBeat, out continuity, out executed);
            List<double> jumpPoints = GameLevelHelper.GetJumpValid(validNotes, smallPoints.Concat(verifiedSmallPoints).ToList(), trackIndex, jumpForBeat, out continuity, out executed);

            for (int idx = 0; idx < validNotesWrapped.Count; idx++)
            {
                PlayerState lastPlayerState = playerStates.LastOrDefault(c => c.mapType >= MapType.LEFTUP);

                MapType lastMapType = lastPlayerState?.mapType ?? MapType.UP;

                double time = validNotesWrapped[idx];

                //logic that impact on the next turn plan
                List<MapType> mapTypes = new List<MapType>();
                mapTypes.Add(MapType.UP);
                mapTypes.Add(MapType.LEFTUP);
                mapTypes.Add(MapType.RIGHTUP);

                // Lookups use exact double equality, so an entry matches only a time equal to one
                // the helper returned.
                smallRoad = smallPoints.Contains(time) || verifiedSmallPoints.Contains(time);

                switch (lastMapType)
                {
                    case MapType.UP:
                        mapTypes.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mapTypes.Remove(MapType.RIGHT);
                        mapTypes.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mapTypes.Remove(MapType.LEFT);
                        mapTypes.Remove(MapType.LEFTUP);
                        break;
                }

                // Non-jump times must change direction; at a jump time the last direction is kept,
                // overriding the random pick below.
                if (!jumpPoints.Contains(time))
                {
                    mapTypes.Remove(lastMapType);
                }

                MapType curPlayerMapType = mapTypes[rand.Next(0, mapTypes.Count)];
                if (jumpPoints.Contains(time))
                {
                    curPlayerMapType = lastMapType;
                }

                // As in MidiToStepsCode, the small-road flag lands on the NORMAL entry, and turn
                // entries get isSmall false.
                if (idx != 0)
                {
                    playerStates.Add(new PlayerState() { mapType = MapType.NORMAL, atTime = (float)time, isSmall = smallRoad });
                    smallRoad = false;
                }

                playerStates.Add(new PlayerState()
                {
                    mapType = (idx == 0) ? MapType.BEGIN : curPlayerMapType,
                    atTime = (float)time,
                    isJump = curPlayerMapType == lastMapType,
                    isSmall = smallRoad,
                    isCamera = cameras.Contains(time)
                });
            }

            // Same trimming as MidiToStepsCode: leading entries before the first NORMAL are
            // dropped, then trailing NORMAL entries are stripped.
            int firstSmallIndex = 0;
            for (int i = 0; i < 10 && playerStates[i].mapType < MapType.LEFTUP; i++)
            {
                if (playerStates[i].mapType == MapType.NORMAL)
                {
                    firstSmallIndex = i;
                }
            }
            for (int i = 0; i < firstSmallIndex; i++)
            {
                playerStates.RemoveAt(0);
            }
            for (int i = playerStates.Count - 1; i > 0 && playerStates[i].mapType == MapType.NORMAL; i--)
            {
                playerStates.RemoveAt(playerStates.Count - 1);
            }

            return playerStates;
        }

        /// <summary>
        /// Repeats the MidiToStepsCodev2 pipeline for track.index, but leaves
        /// GameLevelHelper.Active unchanged. It also tallies how many padded times are verified
        /// small points (smallCount) and chain small points (maybeSmall).
        /// </summary>
        public static string MidiAnalysisForGameLevel(List<NoteData> noteData, Track track, float playerSpeed = 3.2f, float minSpeed = 2.4f)
        {
            List<PlayerState> playerStates = new List<PlayerState>();
            System.Random rand = new System.Random();

            float minTimePerNote = 0.145f;
            float minTimePerNoteReal = 1 / (60 * minTimePerNote);
            float maxTimePerNote = 1 / (60 * playerSpeed);

            List<double> validNotes = new List<double>();
            double validNoteBefore = 0;
            double minGapTime = 100;
            foreach (NoteData note in noteData)
            {
                if (validNotes.Count > 0)
                {
                    validNoteBefore = validNotes[validNotes.Count - 1];
                }
                float time = note.atTime;
                double gap = time - validNoteBefore;
                if (gap > maxTimePerNote)
                {
                    if (gap < minGapTime)
                    {
                        minGapTime = gap;
                    }
                    validNotes.Add(time);
                }
            }
            List<double> validNotesWrapped = validNotes;
            validNotesWrapped.Insert(0, validNotesWrapped[0] - 1);
            validNotesWrapped.Add(validNotesWrapped[validNotesWrapped.Count - 1] + 2);

            bool smallRoad = false;
            // Also overwrites the shared minDistanceForSmallRoad.
            Config.gameConfig.minDistanceForSmallRoad = 3;
            float jumpForBeat = (jumpDistance + 1) / (playerSpeed * 60);
            float smallForBeat = Config.gameConfig.minDistanceForSmallRoad / (minTimePerNote * 60); ;
            List<int> executed = new List<int>();
            List<int> continuity = new List<int>();
            List<int> candidate_execut = new List<int>();
            List<int> candidate_continu = new List<int>();

            List<double> cameras = GameLevelHelper.GetCameraValid(validNotes, track.index);
            List<double> smallPoints = GameLevelHelper.GetSmallAtChainValid(validNotes, track.index, smallForBeat, minTimePerNoteReal, maxTimePerNote);
            // GetSmallValid's outputs go to separate candidate lists here, so continuity and
            // executed hold only GetJumpValid's results.
            List<double> verifiedSmallPoints = GameLevelHelper.GetSmallValid(validNotes, smallPoints, track.index, smallForBeat, out candidate_continu, out candidate_execut);
            List<double> jumpPoints = GameLevelHelper.GetJumpValid(validNotes, smallPoints.Concat(verifiedSmallPoints).ToList(), track.index, jumpForBeat, out continuity, out executed);

            int smallCount = 0;
            int maybeSmall = 0;
            for (int idx = 0; idx < validNotesWrapped.Count; idx++)
            {
                PlayerState lastPlayerState = playerStates.LastOrDefault(c => c.mapType >= MapType.LEFTUP);

                MapType lastMapType = lastPlayerState?.mapType ?? MapType.UP;

                double time = validNotesWrapped[idx];

                //logic that impact on the next turn plan
                List<MapType> mapTypes = new List<MapType>();
                mapTypes.Add(MapType.UP);
                mapTypes.Add(MapType.LEFTUP);
                mapTypes.Add(MapType.RIGHTUP);

                smallRoad = verifiedSmallPoints.Contains(time) || smallPoints.Contains(time);
                // A time found in both lists raises both counters.
                if (verifiedSmallPoints.Contains(time))
                {
                    smallCount++;
                }
                if (smallPoints.Contains(time))
                {
                    maybeSmall++;
                }
                switch (lastMapType)
                {
                    case MapType.UP:
                        mapTypes.Remove(MapType.DOWN);
                        break;
                    case MapType.LEFT:
                    case MapType.LEFTUP:
                        mapTypes.Remove(MapType.RIGHT);
                        mapTypes.Remove(MapType.RIGHTUP);
                        break;
                    case MapType.RIGHT:
                    case MapType.RIGHTUP:
                        mapTypes.Remove(MapType.LEFT);
                        mapTypes.Remove(MapType.LEFTUP);
                        break;
                }

                if (!jumpPoints.Contains(time))
                {
                    mapTypes.Remove(lastMapType);
                }

                MapType curPlayerMapType = mapTypes[rand.Next(0, mapTypes.Count)];
                if (jumpPoints.Contains(time))
                {
                    curPlayerMapType = lastMapType;
                }

                if (idx != 0)
                {
                    playerStates.Add(new PlayerState() { mapType = MapType.NORMAL, atTime = (float)time, isSmall = smallRoad });
                    smallRoad = false;
                }
                playerStates.Add(new PlayerState()
                {
                    mapType = (idx == 0) ? MapType.BEGIN : curPlayerMapType,
                    atTime = (float)time,
                    isJump = curPlayerMapType == lastMapType,
                    isSmall = smallRoad,
                    isCamera = cameras.Contains(time)
                });
            }

            int firstSmallIndex = 0;
            for (int i = 0; i < 10 && playerStates[i].mapType < MapType.LEFTUP; i++)
            {
                if (playerStates[i].mapType == MapType.NORMAL)
                {
                    firstSmallIndex = i;
                }
            }
            for (int i = 0; i < firstSmallIndex; i++)
            {
                playerStates.RemoveAt(0);
            }
            for (int i = playerStates.Count - 1; i > 0 && playerStates[i].mapType == MapType.NORMAL; i--)
            {
                playerStates.RemoveAt(playerStates.Count - 1);
            }

            return "";
        }

        /// <summary>
        /// Produces one tab-separated row of figures for a track. The row holds its index and id,
        /// the last kept time and the smallest kept gap. It then gives note counts for 20 equal
        /// slices of the song, the extra notes in chains longer than two, and counts of wide gaps,
        /// split by whether they follow a chain end.
        /// </summary>
        public static string MidiAnalysisRawData(List<NoteData> noteData, Track track)
        {
            float minTimePerNote = 0.145f;
            float minTimePerNoteReal = 1 / (60 * minTimePerNote);

            List<double> validNotes = new List<double>();
            double validNoteBefore = 0;
            double minGapTime = 100;
            foreach (NoteData note in noteData)
            {
                if (validNotes.Count > 0)
                {
                    validNoteBefore = validNotes[validNotes.Count - 1];
                }
                float time = note.atTime;
                double gap = time - validNoteBefore;
                // The threshold here is 1/(60 × 0.145) ≈ 0.115, far wider than the playerSpeed gap
                // used by the step builders.
                if (gap > minTimePerNoteReal)
                {
                    if (gap < minGapTime)
                    {
                        // minGapTime stays 100 when no note is kept, and the first kept gap is
                        // that note's time measured from zero.
                        minGapTime = gap;
                    }
                    validNotes.Add(time);
                }
            }

            // 0 when nothing is kept, which leaves every slice below empty.
            float totalTime = (float)validNotes.LastOrDefault();
            int noteCount = validNotes.Count;
            List<List<double>> LevelNotes = new List<List<double>>();
            for (int i = 0; i < 20; i++)
            {
                // Slice i holds notes strictly between i × 5% and (i + 1) × 5% of totalTime; with
                // totalTime 100, slice 3 counts notes in (15, 20). A note exactly on a boundary
                // falls in neither neighbouring slice.
                List<double> list = validNotes.Where(x => x > i * totalTime * 0.05f && x < (i + 1) * totalTime * 0.05f).ToList();
                LevelNotes.Add(list);
            }
            // GetNoteChains groups the kept notes, with minTimePerNoteReal passed as its gap.
            List<List<double>> noteAfterChain = GameLevelHelper.GetNoteChains(validNotes, minTimePerNoteReal);

            List<double> smallCandidates = new List<double>();
            float minDistanceForSmallRoad = 3;
            float smallForBeat = minDistanceForSmallRoad / (minTimePerNote * 60);
            int tooMoreNotesAfter = 0;
            for (int i = 0; i < noteAfterChain.Count; i++)
            {
                List<double> chain = noteAfterChain[i];
                // A chain of n ≥ 3 notes adds n − 2 to tooMoreNotesAfter (5 notes add 3), and its
                // last note becomes a small-road candidate; shorter chains add nothing.
                if (chain.Count >= 3)
                {
                    tooMoreNotesAfter += (chain.Count - 2);
                    smallCandidates.Add(chain.LastOrDefault());
                }
            }

            List<double> needJumpPointCandidates = new List<double>();
            List<double> needJumpPoints = new List<double>();
            for (int i = 1; i < validNotes.Count; i++)
            {
                double timeCur = validNotes[i];
                double timeBefore = validNotes[i - 1];
                double gap = timeCur - timeBefore;
                // Only gaps of at least smallForBeat = 3/8.7 ≈ 0.345 count. After a candidate
                // chain end, the later note becomes a jump candidate; otherwise it is a plain jump
                // point. Kept times strictly increase, so the second test acts as an else.
                if (gap >= smallForBeat && smallCandidates.Contains(timeBefore))
                {
                    needJumpPointCandidates.Add(timeCur);
                }
                if (gap >= smallForBeat && !needJumpPointCandidates.Contains(timeCur))
                {
                    needJumpPoints.Add(timeCur);
                }
            }

            string dataStr = string.Empty;
            // The 27 columns are index, id, totalTime and minGapTime, then the 20 slice counts,
            // then tooMoreNotesAfter and the counts of needJumpPoints and needJumpPointCandidates.
            dataStr += track.index + "\t" + track.id + "\t" + totalTime + "\t" + minGapTime + "\t" + string.Join("\t", LevelNotes.Select(x => x.Count + "").ToArray()) + "\t" + tooMoreNotesAfter + "\t" + needJumpPoints.Count + "\t" + needJumpPointCandidates.Count;

            return dataStr;
        }
    }
}

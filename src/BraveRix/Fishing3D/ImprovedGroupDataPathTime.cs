using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Path times of one fish group, in the same order as the groups of FishSpawnData.
    /// </summary>
    [Serializable]
    public class ImprovedGroupDataPathTime
    {
        /// <summary>
        /// For a path group: seconds each fish takes, indexed by the path group index.
        /// </summary>
        public float[] PathGroupFishTimeList;

        /// <summary>
        /// For a group on one path: the times per path index, then per group entry.
        /// </summary>
        public FishGroupPathTime[] FishGroupFishTimeList;

        [Serializable]
        public class FishGroupPathTime
        {
            public int PathIndex;
            public FishGroupFishesPathTime[] PathTimeList;
        }
    }
}

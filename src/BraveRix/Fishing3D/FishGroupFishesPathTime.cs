using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Seconds for one group entry, indexed by the fish's poslistindex: how long the fish takes to
    /// swim its path, and how long it waits before it starts.
    /// </summary>
    [Serializable]
    public class FishGroupFishesPathTime
    {
        public float[] FishTimeList;
        public float[] FishWaitTimeList;
    }
}

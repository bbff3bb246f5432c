using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// The path times of every fish group, indexed by group id.
    /// </summary>
    [Serializable]
    public class ImprovedFishSpawnDataPathTime
    {
        public ImprovedGroupDataPathTime[] GroupDataPathTimeList;
    }
}

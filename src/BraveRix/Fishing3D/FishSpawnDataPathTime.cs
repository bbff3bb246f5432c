using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// The older path time table of FishSpawnDataPathTimeSO. The game reads ImprovedFishSpawnDataPathTime
    /// instead, so this one carries no fields.
    /// </summary>
    [Serializable]
    public class FishSpawnDataPathTime
    {
    }
}

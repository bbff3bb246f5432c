using System;
using UnityEngine;

namespace BraveRix.Fishing3D {
    /// <summary>
    /// Asset wrapper so an ImprovedFishSpawnDataPathTime can be created from Unity's Create menu.
    /// </summary>
    [CreateAssetMenu(menuName = "Create Scriptable Object/Improved Fish Spawn Data Path Time SO")]
    public class ImprovedFishSpawnDataPathTimeSO : ScriptableObject {
        public ImprovedFishSpawnDataPathTime fishSpawnDataPathTime;
    }
}

/*
 * Unity asset wrapper around one FishSpawnDataPathTime value, creatable from the asset menu.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D {
    [CreateAssetMenu(menuName = "Create Scriptable Object/Fish Spawn Data Path Time SO")]
    public class FishSpawnDataPathTimeSO : ScriptableObject {
        public FishSpawnDataPathTime fishSpawnDataPathTime;
    }
}

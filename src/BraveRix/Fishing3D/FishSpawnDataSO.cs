/*
 * Unity asset wrapper around one FishSpawnData value, creatable from the asset menu.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D {
    [CreateAssetMenu(menuName = "Create Scriptable Object/Fish Spawn Data SO")]
    public class FishSpawnDataSO : ScriptableObject {
        public FishSpawnData fishSpawnData;
    }
}

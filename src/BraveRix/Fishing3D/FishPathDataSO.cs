/*
 * Unity asset wrapper around one FishPathData value, creatable from the asset menu.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D {
    [CreateAssetMenu(menuName = "Create Scriptable Object/Fish Path Data SO")]
    public class FishPathDataSO : ScriptableObject {
        public FishPathData fishPathData;
    }
}

/*
 * Unity asset wrapper around one FishPathCountData value, creatable from the asset menu.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D {
    [CreateAssetMenu(menuName = "Create Scriptable Object/Fish Path Count Data SO")]
    public class FishPathCountDataSO : ScriptableObject {
        public FishPathCountData fishPathCountData;
    }
}

/*
 * Serializable per-effect settings, looked up by name, that give an Effect its lifetime and sort
 * offset.
 */
using System;

namespace BraveRix.Fishing3D
{
    [Serializable]
    public class EffectInfo
    {
        public string Name;
        public float Duration;
        public int SortingLayerID;
        public int SortingOrder;
    };
}

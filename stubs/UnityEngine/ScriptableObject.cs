// Stand-in for UnityEngine.ScriptableObject: a data asset; CreateInstance sends Awake and OnEnable.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            InitSerializedFields(so);
            EngineHost.Call(so, "Awake");
            EngineHost.Call(so, "OnEnable");
            return so;
        }

        internal override void DestroyNow()
        {
            EngineHost.Call(this, "OnDisable");
            EngineHost.Call(this, "OnDestroy");
            base.DestroyNow();
        }
    }
}

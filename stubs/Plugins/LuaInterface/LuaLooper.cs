// Stand-in for tolua's LuaLooper: each frame calls the script's global Update(deltaTime) and LateUpdate(), if it defines them.
using UnityEngine;

namespace LuaInterface
{
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState = null;

        void Update()
        {
            CallGlobal("Update", Time.deltaTime);
        }

        void LateUpdate()
        {
            CallGlobal("LateUpdate", null);
        }

        void CallGlobal(string name, object arg)
        {
            LuaFunction func = luaState != null ? luaState.GetFunction(name) : null;
            if (func != null)
            {
                func.Invoke(null, arg != null ? new[] { arg } : new object[0], typeof(void));
                func.Dispose();
            }
        }

        public void Destroy()
        {
            luaState = null;
            Object.Destroy(this);
        }
    }
}

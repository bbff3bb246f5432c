using System;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// The framework's scripting state: a LuaState that also hands out its native state pointer.
    /// </summary>
    public class LuaEnv : LuaState
    {
        public IntPtr GetLuaStatePtr()
        {
            return L;
        }
    }
}

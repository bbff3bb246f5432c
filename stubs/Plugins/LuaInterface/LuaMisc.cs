// Stand-ins for tolua's small types: attributes, indexes, options, byte buffer, events, exception and logger.
using System;

// Written bare by wraps without a using (Unity's AOT attribute; tolua code reaches it from the global namespace).
[AttributeUsage(AttributeTargets.Method)]
public class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event)]
    public class NoToLuaAttribute : Attribute { }

    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = (int)KeraLua.LuaRegistry.Index;
    }

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    /// <summary>Bytes that reach Lua as a Lua string.</summary>
    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buf)
        {
            buffer = buf;
        }
    }

    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    /// <summary>What an event getter hands to Lua: `obj.Event + func` and `- func` fill op and func.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }

    public static class Debugger
    {
        public static void Log(string msg) { UnityEngine.Debug.Log(msg); }
        public static void LogWarning(string msg) { UnityEngine.Debug.LogWarning(msg); }
    }
}

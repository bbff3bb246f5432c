// Stand-in for tolua's LuaDLL: the part of the Lua C API the wraps call, handed on to KeraLua (real Lua 5.4).
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr luaState);

    public static class LuaDLL
    {
        // A C# callback never raises a Lua error itself (no longjmp over managed frames): it returns
        // this marker and the message, and the Lua closure that LuaState wraps around it raises the error.
        internal const string ErrorKey = "tolua_error";

        internal static Lua Get(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Encoding != Encoding.UTF8)
            {
                lua.Encoding = Encoding.UTF8;
            }
            return lua;
        }

        public static int lua_gettop(IntPtr L) { return Get(L).GetTop(); }
        public static void lua_pushboolean(IntPtr L, bool value) { Get(L).PushBoolean(value); }
        public static void lua_pushinteger(IntPtr L, long value) { Get(L).PushInteger(value); }
        public static void lua_pushnumber(IntPtr L, double value) { Get(L).PushNumber(value); }
        public static void lua_pushstring(IntPtr L, string value) { Get(L).PushString(value); }
        public static double lua_tonumber(IntPtr L, int index) { return Get(L).ToNumber(index); }
        public static bool lua_toboolean(IntPtr L, int index) { return Get(L).ToBoolean(index); }
        public static int lua_isuserdata(IntPtr L, int index) { return Get(L).IsUserData(index) ? 1 : 0; }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            Lua lua = Get(L);
            if (!lua.IsNumber(index)) throw ArgError(lua, index, "number");
            return lua.ToNumber(index);
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = Get(L);
            if (lua.Type(index) != LuaType.Boolean) throw ArgError(lua, index, "boolean");
            return lua.ToBoolean(index);
        }

        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua lua = Get(L);
            if (!lua.IsNumber(index)) throw ArgError(lua, index, "number");
            return lua.IsInteger(index) ? lua.ToInteger(index) : (long)lua.ToNumber(index);
        }

        internal static LuaException ArgError(Lua lua, int index, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, expected, lua.TypeName(lua.Type(index))));
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            return luaL_throw(L, o == null && msg != null ? msg : e.Message);
        }

        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = Get(L);
            lua.GetField(LuaRegistry.Index, ErrorKey);
            lua.PushString(message);
            return 2;
        }

        // Native C modules of the tolua plug-in that no served package gives: each opener leaves an
        // empty module table (also stored in package.loaded, so require finds it).
        public static int luaopen_pb(IntPtr L) { return OpenModule(L, "pb"); }
        public static int luaopen_sproto_core(IntPtr L) { return OpenModule(L, "sproto.core"); }
        public static int luaopen_protobuf_c(IntPtr L) { return OpenModule(L, "protobuf.c"); }
        public static int luaopen_lpeg(IntPtr L) { return OpenModule(L, "lpeg"); }
        public static int luaopen_bit(IntPtr L) { return OpenModule(L, "bit"); }
        public static int luaopen_socket_core(IntPtr L) { return OpenModule(L, "socket.core"); }
        public static int luaopen_mime_core(IntPtr L) { return OpenModule(L, "mime.core"); }
        public static int luaopen_struct(IntPtr L) { return OpenModule(L, "struct"); }
        public static int luaopen_cjson(IntPtr L) { return OpenModule(L, "cjson"); }
        public static int luaopen_cjson_safe(IntPtr L) { return OpenModule(L, "cjson.safe"); }

        static int OpenModule(IntPtr L, string name)
        {
            Lua lua = Get(L);
            lua.GetSubTable((int)LuaRegistry.Index, "_LOADED");
            lua.GetSubTable(-1, name);
            lua.Remove(-2);
            return 1;
        }
    }
}

/*
 * Registers a static Lua library whose functions take arguments off the Lua stack, call the
 * matching static member of BraveRix.Electric.Helper and push any result. Every wrapper catches
 * all exceptions and hands them to toluaL_exception, so a failure comes back to the script as a
 * Lua error. Calls with a fixed number of arguments check the exact count first. The others read
 * lua_gettop and fill in absent trailing arguments with defaults.
 */
using System;
using LuaInterface;

/// <summary>
/// Static library "Helper" in module BraveRix.Electric: the calls Lua drives the Electric game
/// with. Members marked NoToLua are left out.
/// </summary>
public class BraveRix_Electric_HelperWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginStaticLibs and EndStaticLibs goes into the Helper
		// table. characterTrans has a getter and no setter, so it is read-only from Lua.
		L.BeginStaticLibs("Helper");
		L.RegFunction("EnableEasyTouch", EnableEasyTouch);
		L.RegFunction("EnablePlayerTouch", EnablePlayerTouch);
		L.RegFunction("PlayerAttachLua", PlayerAttachLua);
		L.RegFunction("GamePause", GamePause);
		L.RegFunction("GameResume", GameResume);
		L.RegFunction("Unload", Unload);
		L.RegFunction("LoadConfigs", LoadConfigs);
		L.RegFunction("LoadStage", LoadStage);
		L.RegFunction("MusicAddListener", MusicAddListener);
		L.RegFunction("MusicRemoveListenner", MusicRemoveListenner);
		L.RegFunction("MusicSetOnsetConfig", MusicSetOnsetConfig);
		L.RegFunction("MusicPlay", MusicPlay);
		L.RegFunction("MusicStop", MusicStop);
		L.RegFunction("MusicPause", MusicPause);
		L.RegFunction("MusicSetPitch", MusicSetPitch);
		L.RegVar("characterTrans", get_characterTrans, null);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnableEasyTouch(IntPtr L)
	{
		try
		{
			// Takes exactly one argument, which is checked as a boolean.
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			global::BraveRix.Electric.Helper.EnableEasyTouch(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EnablePlayerTouch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			// The second flag defaults to true when omitted. With one argument, count < 2
			// short-circuits and slot 2 is never read.
			bool arg1 = count < 2 || LuaDLL.luaL_checkboolean(L, 2);
			global::BraveRix.Electric.Helper.EnablePlayerTouch(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayerAttachLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Must be a Lua table. It reaches Helper as a LuaTable object.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 1);
			global::BraveRix.Electric.Helper.PlayerAttachLua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GamePause(IntPtr L)
	{
		try
		{
			// Extra arguments make the call fail instead of being ignored.
			ToLua.CheckArgsCount(L, 0);
			global::BraveRix.Electric.Helper.GamePause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GameResume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			global::BraveRix.Electric.Helper.GameResume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			global::BraveRix.Electric.Helper.Unload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadConfigs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The third argument must be a Lua function and is passed to Helper as a LuaFunction.
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			global::BraveRix.Electric.Helper.LoadConfigs(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadStage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 5);
			string arg0 = ToLua.CheckString(L, 1);
			// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			string arg3 = ToLua.CheckString(L, 4);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
			global::BraveRix.Electric.Helper.LoadStage(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicAddListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			LuaFunction arg1 = ToLua.CheckLuaFunction(L, 2);
			uint o = global::BraveRix.Electric.Helper.MusicAddListener(arg0, arg1);
			// A uint fits a Lua number exactly, so the value read back by MusicRemoveListenner's
			// uint cast is unchanged.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicRemoveListenner(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			global::BraveRix.Electric.Helper.MusicRemoveListenner(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicSetOnsetConfig(IntPtr L)
	{
		try
		{
			// Missing trailing arguments take the C# defaults.
			int count = LuaDLL.lua_gettop(L);
			// For example, a call with the single argument 4 passes 4, 5 and 20.
			float arg0 = count < 1 ? 3f : (float)LuaDLL.luaL_checknumber(L, 1);
			float arg1 = count < 2 ? 5f : (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = count < 3 ? 20f : (float)LuaDLL.luaL_checknumber(L, 3);
			global::BraveRix.Electric.Helper.MusicSetOnsetConfig(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicPlay(IntPtr L)
	{
		try
		{
			// A string first picks the overload without the two load callbacks; the arguments
			// after the file name are optional.
			int count = LuaDLL.lua_gettop(L);
			// Every later index is read relative to n. For example, with callbacks and six
			// arguments, n is 3 and count is 6, so arg4 reads slot 5 and arg5 reads slot 6, while
			// arg6 and arg7 keep 0.5 and 0 and arg8 stays null.
			int n = TypeChecker.CheckTypes<string>(L, 1) ? 1 : 3;
			LuaFunction arg0 = n == 1 ? null : ToLua.CheckLuaFunction(L, 1);
			LuaFunction arg1 = n == 1 ? null : ToLua.CheckLuaFunction(L, 2);
			string arg2 = ToLua.CheckString(L, n);
			string arg3 = ToLua.CheckString(L, n + 1);
			float arg4 = count < n + 2 ? 0f : (float)LuaDLL.luaL_checknumber(L, n + 2);
			// This flag defaults to false, unlike the boolean defaults in EnablePlayerTouch and
			// MusicStop, which default to true.
			bool arg5 = count >= n + 3 && LuaDLL.luaL_checkboolean(L, n + 3);
			float arg6 = count < n + 4 ? 0.5f : (float)LuaDLL.luaL_checknumber(L, n + 4);
			float arg7 = count < n + 5 ? 0f : (float)LuaDLL.luaL_checknumber(L, n + 5);
			LuaFunction arg8 = count < n + 6 ? null : ToLua.CheckLuaFunction(L, n + 6);
			global::BraveRix.Electric.Helper.MusicPlay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicStop(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The callback is required even though the later arguments are optional. Missing ones
			// become true and 1.5.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			bool arg1 = count < 2 || LuaDLL.luaL_checkboolean(L, 2);
			float arg2 = count < 3 ? 1.5f : (float)LuaDLL.luaL_checknumber(L, 3);
			global::BraveRix.Electric.Helper.MusicStop(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicPause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			global::BraveRix.Electric.Helper.MusicPause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MusicSetPitch(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			// For example, MusicSetPitch(1.2) passes 1.2, 0 and null.
			float arg1 = count < 2 ? 0f : (float)LuaDLL.luaL_checknumber(L, 2);
			LuaFunction arg2 = count < 3 ? null : ToLua.CheckLuaFunction(L, 3);
			global::BraveRix.Electric.Helper.MusicSetPitch(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_characterTrans(IntPtr L)
	{
		try
		{
			// Read on every access, so Lua sees the current value rather than one taken at
			// registration.
			ToLua.Push(L, global::BraveRix.Electric.Helper.characterTrans);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

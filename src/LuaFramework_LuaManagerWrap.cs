/*
 * Binds LuaManager to Lua as a class deriving from MonoBehaviour. It exposes path and bundle
 * add/remove calls, a garbage-collection trigger, equality and string conversion. Each instance
 * callback expects the manager at stack index 1, which a colon call such as mgr:AddLuaPath(p)
 * supplies, followed by any string at index 2. Every callback but op_Equality returns zero Lua
 * values, and failures become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("AddLuaPath", new LuaCSFunction(LuaFramework_LuaManagerWrap.AddLuaPath));
		L.RegFunction("RemoveLuaPath", new LuaCSFunction(LuaFramework_LuaManagerWrap.RemoveLuaPath));
		L.RegFunction("AddLuaBundle", new LuaCSFunction(LuaFramework_LuaManagerWrap.AddLuaBundle));
		L.RegFunction("RemoveLuaBundle", new LuaCSFunction(LuaFramework_LuaManagerWrap.RemoveLuaBundle));
		L.RegFunction("LuaGC", new LuaCSFunction(LuaFramework_LuaManagerWrap.LuaGC));
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_LuaManagerWrap.op_Equality));
		// __tostring uses ToLua's shared op_ToString rather than a wrapper-specific function.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLuaPath(IntPtr L)
	{
		int result;
		try
		{
			// Two arguments exactly: with dot syntax, mgr.AddLuaPath(p), only one argument arrives
			// and the count check raises an error.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaManager luaManager = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			luaManager.AddLuaPath(path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveLuaPath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaManager luaManager = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			luaManager.RemoveLuaPath(path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLuaBundle(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as AddLuaPath; the string is forwarded unchanged as the bundle argument.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaManager luaManager = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			luaManager.AddLuaBundle(path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveLuaBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaManager luaManager = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			string path = ToLua.CheckString(L, 2);
			luaManager.RemoveLuaBundle(path);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaGC(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is accepted; passing any extra value fails the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaManager luaManager = (LuaFramework.LuaManager)ToLua.CheckObject<LuaFramework.LuaManager>(L, 1);
			luaManager.LuaGC();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-Unity value in either slot fails the cast and
			// is reported as a Lua error by the catch below.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = obj == o;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

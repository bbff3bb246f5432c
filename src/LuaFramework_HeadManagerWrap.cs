/*
 * Exposes HeadManager instances to Lua through ToLua: Register declares the class with
 * MonoBehaviour as its base and binds each Lua-visible name to a static callback. Each callback
 * reads its arguments from the Lua stack by 1-based index, with the instance at index 1 under
 * colon syntax. It then forwards to the C# method and returns how many values it pushed.
 * Exceptions become Lua errors instead of escaping.
 */
using System;
using LuaInterface;

public class LuaFramework_HeadManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.HeadManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Download", new LuaCSFunction(LuaFramework_HeadManagerWrap.Download));
		L.RegFunction("Remove", new LuaCSFunction(LuaFramework_HeadManagerWrap.Remove));
		L.RegFunction("Dispose", new LuaCSFunction(LuaFramework_HeadManagerWrap.Dispose));
		// Lua's == between two wrapped objects reaches this metamethod, so comparison goes through
		// UnityEngine.Object equality instead of userdata identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_HeadManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Download(IntPtr L)
	{
		int result;
		try
		{
			// The count must match exactly (instance, string, Lua function); one missing or extra
			// argument raises a Lua error.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.HeadManager headManager = (LuaFramework.HeadManager)ToLua.CheckObject<LuaFramework.HeadManager>(L, 1);
			string s = ToLua.CheckString(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			headManager.Download(s, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Remove(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.HeadManager headManager = (LuaFramework.HeadManager)ToLua.CheckObject<LuaFramework.HeadManager>(L, 1);
			string str = ToLua.CheckString(L, 2);
			headManager.Remove(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Dispose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.HeadManager headManager = (LuaFramework.HeadManager)ToLua.CheckObject<LuaFramework.HeadManager>(L, 1);
			headManager.Dispose();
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
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, unlike plain
			// reference comparison.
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

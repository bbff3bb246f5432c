/*
 * Binds LuaMonoBehaviour to Lua with a static Add that attaches a Lua table to a GameObject, plus
 * Unity-aware equality and string conversion. Add is called with dot syntax, since index 1 holds
 * the GameObject rather than a LuaMonoBehaviour instance.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaMonoBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaMonoBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Add", new LuaCSFunction(LuaFramework_LuaMonoBehaviourWrap.Add));
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_LuaMonoBehaviourWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The non-generic CheckObject verifies argument 1 is a GameObject before the cast, so
			// a wrong type raises a Lua error.
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			LuaTable luaTable = ToLua.CheckLuaTable(L, 2);
			LuaFramework.LuaMonoBehaviour.Add(go, luaTable);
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
			// Unity's == counts a destroyed object as equal to null.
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

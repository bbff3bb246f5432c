/*
 * Each Lua call arrives as a native callback on the raw state pointer. The wrap checks the
 * argument count, reads the manager from slot 1 and the string key from slot 2, calls the C#
 * method and pushes its result. It returns how many values it left for Lua. Any C# exception,
 * failed argument checks included, becomes a Lua error through toluaL_exception instead of
 * crossing the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes NetworkManager to Lua as a MonoBehaviour subclass: the net services it keeps per key are
/// created, looked up and removed from scripts.
/// </summary>
public class LuaFramework_NetworkManagerWrap
{
	public static void Register(LuaState L)
	{
		// MonoBehaviour is given as the Lua base, so members not registered here are looked up on
		// the base class's bindings.
		L.BeginClass(typeof(LuaFramework.NetworkManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("HasNetServicesInstance", new LuaCSFunction(LuaFramework_NetworkManagerWrap.HasNetServicesInstance));
		L.RegFunction("CreateNetServicesInstance", new LuaCSFunction(LuaFramework_NetworkManagerWrap.CreateNetServicesInstance));
		L.RegFunction("GetNetServicesInstance", new LuaCSFunction(LuaFramework_NetworkManagerWrap.GetNetServicesInstance));
		L.RegFunction("RemoveNetServicesInstance", new LuaCSFunction(LuaFramework_NetworkManagerWrap.RemoveNetServicesInstance));
		// __eq makes Lua's == on two managers use Unity object equality rather than userdata
		// identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_NetworkManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HasNetServicesInstance(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the manager in slot 1, so mgr:HasNetServicesInstance(key) passes
			// exactly 2.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			bool b = networkManager.HasNetServicesInstance(key);
			LuaDLL.lua_pushboolean(L, b);
			// The boolean is the single value returned to Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateNetServicesInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			BraveRix.LuaNetServices luaNetServices = networkManager.CreateNetServicesInstance(key);
			ToLua.PushObject(L, luaNetServices);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNetServicesInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			BraveRix.LuaNetServices luaNetServices = networkManager.GetNetServicesInstance(key);
			ToLua.PushObject(L, luaNetServices);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveNetServicesInstance(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.NetworkManager networkManager = (LuaFramework.NetworkManager)ToLua.CheckObject<LuaFramework.NetworkManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			networkManager.RemoveNetServicesInstance(key);
			// Nothing is pushed, so the Lua call returns no values.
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
			// ToObject does no type check. A non-Unity argument fails this cast, and the
			// InvalidCastException reaches Lua as an error through the catch.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == overload treats a destroyed object as null, so two destroyed managers
			// compare equal.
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

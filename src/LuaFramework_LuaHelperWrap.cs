/*
 * Publishes the LuaHelper static methods to Lua as a plain function table named LuaHelper, so Lua
 * can fetch or create the framework's manager components and register commands. These are static
 * library functions, so no self is passed. The getters take no arguments and the name-keyed ones
 * take exactly one string. Calling them with colon syntax adds an argument and fails the count
 * check. Managers return to Lua as Unity objects, the Remove calls push a boolean, and
 * RegisterCommand pushes nothing. Every callback reports failures as Lua errors through
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		// Functions registered between this call and EndStaticLibs go into the LuaHelper table
		// rather than onto a class.
		L.BeginStaticLibs("LuaHelper");
		L.RegFunction("GetLuaManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetLuaManager));
		L.RegFunction("GetHeadManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetHeadManager));
		L.RegFunction("GetNetworkManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetNetworkManager));
		L.RegFunction("GetResourceManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetResourceManager));
		L.RegFunction("AddResourceManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.AddResourceManager));
		L.RegFunction("RemoveResourceManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.RemoveResourceManager));
		L.RegFunction("GetAudioManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.GetAudioManager));
		L.RegFunction("AddAudioManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.AddAudioManager));
		L.RegFunction("RemoveAudioManager", new LuaCSFunction(LuaFramework_LuaHelperWrap.RemoveAudioManager));
		L.RegFunction("RegisterCommand", new LuaCSFunction(LuaFramework_LuaHelperWrap.RegisterCommand));
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLuaManager(IntPtr L)
	{
		int result;
		try
		{
			// Zero arguments expected: any value passed from Lua, including the table itself under
			// LuaHelper:GetLuaManager(), makes this throw and surface as a Lua error.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.LuaManager luaManager = LuaFramework.LuaHelper.GetLuaManager();
			// The cast selects the UnityEngine.Object overload of ToLua.Push; the method then
			// reports one return value.
			ToLua.Push(L, (UnityEngine.Object)luaManager);
			result = 1;
		}
		catch (Exception e)
		{
			// The value from toluaL_exception is handed back as this callback's result in place of
			// a value count.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeadManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.HeadManager headManager = LuaFramework.LuaHelper.GetHeadManager();
			ToLua.Push(L, (UnityEngine.Object)headManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNetworkManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.NetworkManager networkManager = LuaFramework.LuaHelper.GetNetworkManager();
			ToLua.Push(L, (UnityEngine.Object)networkManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetResourceManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			// The manager is looked up by the string name, and whatever LuaHelper returns is
			// pushed as the single result.
			LuaFramework.ResourceManager resourceManager = LuaFramework.LuaHelper.GetResourceManager(name);
			ToLua.Push(L, (UnityEngine.Object)resourceManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddResourceManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			// Goes through LuaHelper.AddResourceManager instead of the lookup, and pushes the
			// resulting manager so Lua can use it right away.
			LuaFramework.ResourceManager resourceManager = LuaFramework.LuaHelper.AddResourceManager(name);
			ToLua.Push(L, (UnityEngine.Object)resourceManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveResourceManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			// The boolean from LuaHelper is returned to Lua as one value; what true or false means
			// is decided by LuaHelper.RemoveResourceManager.
			bool b = LuaFramework.LuaHelper.RemoveResourceManager(name);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAudioManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			// Same name-keyed pattern as GetResourceManager, applied to AudioManager.
			LuaFramework.AudioManager audioManager = LuaFramework.LuaHelper.GetAudioManager(name);
			ToLua.Push(L, (UnityEngine.Object)audioManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddAudioManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			LuaFramework.AudioManager audioManager = LuaFramework.LuaHelper.AddAudioManager(name);
			ToLua.Push(L, (UnityEngine.Object)audioManager);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAudioManager(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string name = ToLua.CheckString(L, 1);
			// Mirrors RemoveResourceManager: one boolean pushed, its meaning set by LuaHelper.
			bool b = LuaFramework.LuaHelper.RemoveAudioManager(name);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterCommand(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three arguments in order: name string, Lua table, boolean; a nil or number
			// in slot 3 fails luaL_checkboolean.
			ToLua.CheckArgsCount(L, 3);
			string name = ToLua.CheckString(L, 1);
			LuaTable table = ToLua.CheckLuaTable(L, 2);
			bool isSelf = LuaDLL.luaL_checkboolean(L, 3);
			LuaFramework.LuaHelper.RegisterCommand(name, table, isSelf);
			// Nothing is pushed, so the Lua call returns no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

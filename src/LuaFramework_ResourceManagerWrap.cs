/*
 * Each binding reads the ResourceManager from slot 1 and its arguments from the slots after it,
 * calls the matching C# method, and returns the number of values pushed for Lua. Fixed-arity
 * methods use CheckArgsCount. Methods with optional trailing arguments read the stack top and then
 * do one of two things: fill missing positions with defaults (InitializeBatchLoadSetUp,
 * LoadTextureResource), or pick an overload by count and Lua types (LoadAsset, LoadScene). Bad
 * arity or types end as a Lua error, either raised directly by luaL_throw or caught as an
 * exception and passed through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes ResourceManager's script interface: asset and scene loads with Lua callbacks (an optional
/// self table last), batch preload, remote resources. The ABManager and AssetBundleManager bindings
/// are reached through the base class.
/// </summary>
public class LuaFramework_ResourceManagerWrap
{
	public static void Register(LuaState L)
	{
		// With ABManager as the Lua base, scripts holding a ResourceManager can call ABManager's
		// bound members on it.
		L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(LuaFramework.ABManager));
		L.RegFunction("InitializeBatchLoadSetUp", new LuaCSFunction(LuaFramework_ResourceManagerWrap.InitializeBatchLoadSetUp));
		L.RegFunction("ResetBatchLoadSetUp", new LuaCSFunction(LuaFramework_ResourceManagerWrap.ResetBatchLoadSetUp));
		L.RegFunction("LoadAsset", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAsset));
		L.RegFunction("LoadScene", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadScene));
		L.RegFunction("UnloadAssetBundle", new LuaCSFunction(LuaFramework_ResourceManagerWrap.UnloadAssetBundle));
		L.RegFunction("CheckResourceLocalCache", new LuaCSFunction(LuaFramework_ResourceManagerWrap.CheckResourceLocalCache));
		L.RegFunction("LoadTextureResource", new LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadTextureResource));
		L.RegFunction("GetLoadingResourceCount", new LuaCSFunction(LuaFramework_ResourceManagerWrap.GetLoadingResourceCount));
		L.RegFunction("GetResourceObject", new LuaCSFunction(LuaFramework_ResourceManagerWrap.GetResourceObject));
		L.RegFunction("UnloadResource", new LuaCSFunction(LuaFramework_ResourceManagerWrap.UnloadResource));
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ResourceManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Self, the {bundle = {names...}} table and the progress function; the step and end functions,
	/// the two progress ratios and the self table may follow, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitializeBatchLoadSetUp(IntPtr L)
	{
		int result;
		try
		{
			// The top counts every argument including self, so 3 means only the required three
			// were given and 8 means all optional ones were.
			int count = LuaDLL.lua_gettop(L);
			if (count < 3 || count > 8)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.InitializeBatchLoadSetUp");
			}
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			LuaTable assetNameDictTable = ToLua.CheckLuaTable(L, 2);
			LuaFunction progressFunc = ToLua.CheckLuaFunction(L, 3);
			// Optional slots are positional: each is read only when the count reaches it, so
			// passing self in slot 8 requires filling slots 4 to 7. For example, with count 5 the
			// step and end functions are read, the ratios default to 0.7 and 0.3, and self stays
			// null.
			LuaFunction stepFinishedFunc = count > 3 ? ToLua.CheckLuaFunction(L, 4) : null;
			LuaFunction endFunc = count > 4 ? ToLua.CheckLuaFunction(L, 5) : null;
			// luaL_checknumber raises a Lua error for a non-number; the double it returns is
			// narrowed to float.
			float assetBundleRatio = count > 5 ? (float)LuaDLL.luaL_checknumber(L, 6) : 0.7f;
			float embeddedAssetRatio = count > 6 ? (float)LuaDLL.luaL_checknumber(L, 7) : 0.3f;
			LuaTable self = count > 7 ? ToLua.CheckLuaTable(L, 8) : null;
			resourceManager.InitializeBatchLoadSetUp(assetNameDictTable, progressFunc, stepFinishedFunc, endFunc, assetBundleRatio, embeddedAssetRatio, self);
			// The call returns no values to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetBatchLoadSetUp(IntPtr L)
	{
		int result;
		try
		{
			// Only self is expected, so calling it with any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			resourceManager.ResetBatchLoadSetUp();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// LoadAsset(name[, embeddedName][, autoUnload], func[, self]); the forms are told apart by count
	/// and by the Lua types after the name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAsset(IntPtr L)
	{
		int result;
		try
		{
			// Slots 1 and 2 are checked before any form is tried, so a missing manager or name
			// fails here in every form.
			int num = LuaDLL.lua_gettop(L);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			// Branches are tried in order and the first match wins. With 3 arguments only the
			// function form exists; for example, mgr:LoadAsset("ui/panel", cb) has top 3 and a
			// function in slot 3.
			if (num == 3 && TypeChecker.CheckTypes<LuaFunction>(L, 3))
			{
				resourceManager.LoadAsset(assetName, ToLua.ToLuaFunction(L, 3));
			}
			else if (num == 4 && TypeChecker.CheckTypes<LuaFunction, LuaTable>(L, 3))
			{
				// Four arguments cover three forms told apart by slot 3's type: a function then a
				// table (callback plus self), a string then a function (embedded name), or a
				// boolean then a function (autoUnload).
				resourceManager.LoadAsset(assetName, ToLua.ToLuaFunction(L, 3), ToLua.ToLuaTable(L, 4));
			}
			else if (num == 4 && TypeChecker.CheckTypes<string, LuaFunction>(L, 3))
			{
				resourceManager.LoadAsset(assetName, ToLua.ToString(L, 3), ToLua.ToLuaFunction(L, 4));
			}
			else if (num == 4 && TypeChecker.CheckTypes<bool, LuaFunction>(L, 3))
			{
				// lua_toboolean reads the slot with Lua truthiness; the type check above has
				// already required a boolean there.
				resourceManager.LoadAsset(assetName, LuaDLL.lua_toboolean(L, 3), ToLua.ToLuaFunction(L, 4));
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, LuaFunction, LuaTable>(L, 3))
			{
				// Five arguments have three forms, told apart by slot 3's type and by which slot
				// holds the function. For example, (name, "embedded", cb, self) matches here,
				// while (name, "embedded", true, cb) falls to the string, bool, function branch.
				resourceManager.LoadAsset(assetName, ToLua.ToString(L, 3), ToLua.ToLuaFunction(L, 4), ToLua.ToLuaTable(L, 5));
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, LuaFunction, LuaTable>(L, 3))
			{
				resourceManager.LoadAsset(assetName, LuaDLL.lua_toboolean(L, 3), ToLua.ToLuaFunction(L, 4), ToLua.ToLuaTable(L, 5));
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, LuaFunction>(L, 3))
			{
				resourceManager.LoadAsset(assetName, ToLua.ToString(L, 3), LuaDLL.lua_toboolean(L, 4), ToLua.ToLuaFunction(L, 5));
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, LuaFunction, LuaTable>(L, 3))
			{
				// Only the six-argument form carries every option at once: embedded name,
				// autoUnload, callback and self.
				resourceManager.LoadAsset(assetName, ToLua.ToString(L, 3), LuaDLL.lua_toboolean(L, 4), ToLua.ToLuaFunction(L, 5), ToLua.ToLuaTable(L, 6));
			}
			else
			{
				// Any other count or type mix, such as a callback slot holding a non-function,
				// raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadAsset");
			}
			// Every successful form returns no values to Lua.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// LoadScene(level, additive, func[, self]), LoadScene(asset, level, additive, func[, self]) or
	/// LoadScene(level, additive, autoUnload, func[, self]).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadScene(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			// Slot 2's meaning depends on the form. It is the level in the first, second and
			// fourth forms and the asset name in the third.
			string text = ToLua.CheckString(L, 2);
			// Four arguments allow only (level, additive, func).
			if (num == 4 && TypeChecker.CheckTypes<bool, LuaFunction>(L, 3))
			{
				resourceManager.LoadScene(text, LuaDLL.lua_toboolean(L, 3), ToLua.ToLuaFunction(L, 4));
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, LuaFunction, LuaTable>(L, 3))
			{
				// A five-argument call of boolean, function, table is taken here, before the
				// five-or-six-argument forms below are tried.
				resourceManager.LoadScene(text, LuaDLL.lua_toboolean(L, 3), ToLua.ToLuaFunction(L, 4), ToLua.ToLuaTable(L, 5));
			}
			else if ((num == 5 || num == 6) && TypeChecker.CheckTypes<string, bool, LuaFunction>(L, 3))
			{
				// For 5 or 6 arguments only slots 3 to 5 are type-checked. Slot 6 is checked as a
				// table only here, so a wrong type there raises an error through CheckLuaTable
				// rather than reaching the final throw.
				resourceManager.LoadScene(text, ToLua.ToString(L, 3), LuaDLL.lua_toboolean(L, 4), ToLua.ToLuaFunction(L, 5), num == 6 ? ToLua.CheckLuaTable(L, 6) : null);
			}
			else if ((num == 5 || num == 6) && TypeChecker.CheckTypes<bool, bool, LuaFunction>(L, 3))
			{
				// For example, (level, false, true, cb) loads non-additively with autoUnload true.
				resourceManager.LoadScene(text, LuaDLL.lua_toboolean(L, 3), LuaDLL.lua_toboolean(L, 4), ToLua.ToLuaFunction(L, 5), num == 6 ? ToLua.CheckLuaTable(L, 6) : null);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadScene");
			}
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			// Exactly self and the name are accepted; any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string assetName = ToLua.CheckString(L, 2);
			resourceManager.UnloadAssetBundle(assetName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckResourceLocalCache(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = ToLua.CheckString(L, 2);
			// The boolean answer is pushed as the single return value.
			bool b = resourceManager.CheckResourceLocalCache(relativeUrl);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Self, the relative URL and the finish function; the progress function and the self table may
	/// follow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadTextureResource(IntPtr L)
	{
		int result;
		try
		{
			// Counts 3 to 5 map to: finish only; finish plus progress; finish, progress and self.
			// As in the batch setup, self can only be passed when slot 4 is filled.
			int count = LuaDLL.lua_gettop(L);
			if (count < 3 || count > 5)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ResourceManager.LoadTextureResource");
			}
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = ToLua.CheckString(L, 2);
			LuaFunction finishFunc = ToLua.CheckLuaFunction(L, 3);
			LuaFunction progressFunc = count > 3 ? ToLua.CheckLuaFunction(L, 4) : null;
			LuaTable self = count > 4 ? ToLua.CheckLuaTable(L, 5) : null;
			resourceManager.LoadTextureResource(relativeUrl, finishFunc, progressFunc, self);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoadingResourceCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			int n = resourceManager.GetLoadingResourceCount();
			// The count goes back to Lua as an integer, the single return value.
			LuaDLL.lua_pushinteger(L, n);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetResourceObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Exactly self and the URL are accepted.
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = ToLua.CheckString(L, 2);
			UnityEngine.Object obj = resourceManager.GetResourceObject(relativeUrl);
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadResource(IntPtr L)
	{
		int result;
		try
		{
			// Nothing is pushed back, so the Lua call returns no values.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager resourceManager = (LuaFramework.ResourceManager)ToLua.CheckObject<LuaFramework.ResourceManager>(L, 1);
			string relativeUrl = ToLua.CheckString(L, 2);
			resourceManager.UnloadResource(relativeUrl);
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
			// A non-Unity argument fails this cast and reaches Lua as an error through the catch.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == overload treats destroyed objects as null, so two destroyed resources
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

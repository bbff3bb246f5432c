/*
 * Exposes LuaFramework.ABManager to Lua through ToLua. Register declares the class and binds each
 * Lua-visible name to a static callback. Each callback reads its arguments from the Lua stack by
 * position, checks them, and forwards them to the matching ABManager method. It returns how many
 * values it pushed back. Any exception in a callback becomes a Lua error through toluaL_exception
 * instead of escaping into native code. LoadLevelAsync chooses among many C# overloads by argument
 * count and by the runtime types of the trailing arguments.
 */
using System;
using LuaInterface;

public class LuaFramework_ABManagerWrap
{
	/// <summary>
	/// Must run while the Lua state is building its bindings; every RegFunction call has to sit
	/// between BeginClass and EndClass so the names attach to this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing AssetBundleManager as the base type makes Lua treat ABManager as deriving from
		// it, so members registered for the base stay reachable from an ABManager instance.
		L.BeginClass(typeof(LuaFramework.ABManager), typeof(AssetBundles.AssetBundleManager));
		L.RegFunction("GetAssetObject", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObject));
		L.RegFunction("GetAssetObjectGroup", new LuaCSFunction(LuaFramework_ABManagerWrap.GetAssetObjectGroup));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(LuaFramework_ABManagerWrap.LoadLevelAsync));
		L.RegFunction("ManualUnload", new LuaCSFunction(LuaFramework_ABManagerWrap.ManualUnload));
		// Binds the __eq metamethod, so Lua's == on two wrapped instances runs op_Equality rather
		// than a plain userdata identity test.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ABManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// Marks the callback as invokable from native Lua code under AOT compilation, where the native
	/// side calls back into managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAssetObject(IntPtr L)
	{
		int result;
		try
		{
			// Expects exactly two stack slots, the instance at 1 and the asset name at 2, which
			// matches a Lua colon call such as mgr:GetAssetObject("name"); any other count raises
			// a Lua error.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			UnityEngine.Object assetObject = aBManager.GetAssetObject(text);
			ToLua.Push(L, assetObject);
			// Tells Lua that one return value was pushed.
			result = 1;
		}
		catch (Exception e)
		{
			// Turns the managed exception into a Lua error; the value it returns is handed back to
			// Lua as this callback's result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAssetObjectGroup(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string text = ToLua.CheckString(L, 2);
			UnityEngine.Object[] assetObjectGroup = aBManager.GetAssetObjectGroup(text);
			// The array is pushed as a single value, so Lua still receives exactly one result.
			ToLua.Push(L, assetObjectGroup);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance, so mgr:LoadLevelAsync("lvl", true, fn) gives 4.
			int num = LuaDLL.lua_gettop(L);
			// Branches are tried top to bottom and the first match wins, so a Lua function at slot
			// 4 is routed to the LuaFunction overload before either delegate type is considered.
			if (num == 4 && TypeChecker.CheckTypes<LuaFunction>(L, 4))
			{
				LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text = ToLua.CheckString(L, 2);
				// In the four-argument branches only slot 4 was type-checked beforehand, so slot 3
				// uses the strict luaL_checkboolean, which raises an error for a non-boolean.
				bool flag = LuaDLL.luaL_checkboolean(L, 3);
				LuaFunction luaFunction = ToLua.ToLuaFunction(L, 4);
				// Null fills the trailing table argument, which the caller did not supply.
				aBManager.LoadLevelAsync(text, flag, luaFunction, null);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<Action<bool>>(L, 4))
			{
				LuaFramework.ABManager aBManager2 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text2 = ToLua.CheckString(L, 2);
				bool flag2 = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool> action = (Action<bool>)ToLua.ToObject(L, 4);
				aBManager2.LoadLevelAsync(text2, flag2, action);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<Action<bool, float>>(L, 4))
			{
				LuaFramework.ABManager aBManager3 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text3 = ToLua.CheckString(L, 2);
				bool flag3 = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool, float> action2 = (Action<bool, float>)ToLua.ToObject(L, 4);
				aBManager3.LoadLevelAsync(text3, flag3, action2);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager4 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text4 = ToLua.CheckString(L, 2);
				bool flag4 = LuaDLL.lua_toboolean(L, 3);
				LuaFunction luaFunction2 = ToLua.ToLuaFunction(L, 4);
				LuaTable luaTable = ToLua.ToLuaTable(L, 5);
				aBManager4.LoadLevelAsync(text4, flag4, luaFunction2, luaTable);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager5 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text5 = ToLua.CheckString(L, 2);
				bool callbackOnlyForSceneLoad = LuaDLL.lua_toboolean(L, 3);
				bool additive = LuaDLL.lua_toboolean(L, 4);
				LuaFunction luaFunction3 = ToLua.ToLuaFunction(L, 5);
				aBManager5.LoadLevelAsync(text5, callbackOnlyForSceneLoad, additive, luaFunction3, null);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager6 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text6 = ToLua.CheckString(L, 2);
				string spriteName = ToLua.ToString(L, 3);
				bool flag5 = LuaDLL.lua_toboolean(L, 4);
				Action<bool> action3 = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager6.LoadLevelAsync(text6, spriteName, flag5, action3);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager7 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text7 = ToLua.CheckString(L, 2);
				bool callbackOnlyForSceneLoad2 = LuaDLL.lua_toboolean(L, 3);
				bool callbackOnlyForSceneLoad3 = LuaDLL.lua_toboolean(L, 4);
				Action<bool> action4 = (Action<bool>)ToLua.ToObject(L, 5);
				aBManager7.LoadLevelAsync(text7, callbackOnlyForSceneLoad2, callbackOnlyForSceneLoad3, action4);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager8 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text8 = ToLua.CheckString(L, 2);
				string spriteName2 = ToLua.ToString(L, 3);
				bool flag6 = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> action5 = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager8.LoadLevelAsync(text8, spriteName2, flag6, action5);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager9 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text9 = ToLua.CheckString(L, 2);
				bool callbackOnlyForSceneLoad4 = LuaDLL.lua_toboolean(L, 3);
				bool callbackOnlyForSceneLoad5 = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> action6 = (Action<bool, float>)ToLua.ToObject(L, 5);
				aBManager9.LoadLevelAsync(text9, callbackOnlyForSceneLoad4, callbackOnlyForSceneLoad5, action6);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<bool, bool, LuaFunction, LuaTable>(L, 3))
			{
				LuaFramework.ABManager aBManager10 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text10 = ToLua.CheckString(L, 2);
				bool callbackOnlyForSceneLoad6 = LuaDLL.lua_toboolean(L, 3);
				bool additive2 = LuaDLL.lua_toboolean(L, 4);
				LuaFunction luaFunction4 = ToLua.ToLuaFunction(L, 5);
				LuaTable luaTable2 = ToLua.ToLuaTable(L, 6);
				aBManager10.LoadLevelAsync(text10, callbackOnlyForSceneLoad6, additive2, luaFunction4, luaTable2);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, LuaFunction>(L, 3))
			{
				LuaFramework.ABManager aBManager11 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text11 = ToLua.CheckString(L, 2);
				string spriteName3 = ToLua.ToString(L, 3);
				bool flag7 = LuaDLL.lua_toboolean(L, 4);
				bool additive3 = LuaDLL.lua_toboolean(L, 5);
				LuaFunction luaFunction5 = ToLua.ToLuaFunction(L, 6);
				aBManager11.LoadLevelAsync(text11, spriteName3, flag7, additive3, luaFunction5, null);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool>>(L, 3))
			{
				LuaFramework.ABManager aBManager12 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text12 = ToLua.CheckString(L, 2);
				string spriteName4 = ToLua.ToString(L, 3);
				bool flag8 = LuaDLL.lua_toboolean(L, 4);
				bool additive4 = LuaDLL.lua_toboolean(L, 5);
				Action<bool> action7 = (Action<bool>)ToLua.ToObject(L, 6);
				aBManager12.LoadLevelAsync(text12, spriteName4, flag8, additive4, action7);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<string, bool, bool, Action<bool, float>>(L, 3))
			{
				LuaFramework.ABManager aBManager13 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text13 = ToLua.CheckString(L, 2);
				string spriteName5 = ToLua.ToString(L, 3);
				bool flag9 = LuaDLL.lua_toboolean(L, 4);
				bool additive5 = LuaDLL.lua_toboolean(L, 5);
				Action<bool, float> action8 = (Action<bool, float>)ToLua.ToObject(L, 6);
				aBManager13.LoadLevelAsync(text13, spriteName5, flag9, additive5, action8);
				result = 0;
			}
			else if (num == 7)
			{
				LuaFramework.ABManager aBManager14 = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
				string text14 = ToLua.CheckString(L, 2);
				string spriteName6 = ToLua.CheckString(L, 3);
				bool flag10 = LuaDLL.luaL_checkboolean(L, 4);
				bool additive6 = LuaDLL.luaL_checkboolean(L, 5);
				LuaFunction callback = ToLua.CheckLuaFunction(L, 6);
				LuaTable arg = ToLua.CheckLuaTable(L, 7);
				aBManager14.LoadLevelAsync(text14, spriteName6, flag10, additive6, callback, arg);
				result = 0;
			}
			else
			{
				// Reached when no count and type combination matches, such as three arguments or a
				// number at slot 4; luaL_throw reports this as a Lua error.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.ABManager.LoadLevelAsync");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ManualUnload(IntPtr L)
	{
		int result;
		try
		{
			// Takes the instance and an asset bundle name, and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ABManager aBManager = (LuaFramework.ABManager)ToLua.CheckObject<LuaFramework.ABManager>(L, 1);
			string assetBundleName = ToLua.CheckString(L, 2);
			aBManager.ManualUnload(assetBundleName);
			// Zero results, so the Lua call evaluates to no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used without type checks, so both slots are cast to UnityEngine.Object;
			// a value that is not one makes the cast throw, and the catch turns that into a Lua
			// error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object overloads ==, so this uses Unity's equality rules rather than
			// plain reference comparison.
			bool b = x == y;
			// The comparison result goes back to Lua as its single boolean return value.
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

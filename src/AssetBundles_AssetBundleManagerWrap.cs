/*
 * Binds AssetBundles.AssetBundleManager to Lua through ToLua so scripts can call its load and
 * unload methods. Register declares the class and maps each Lua-visible name to one static
 * callback. Each callback reads the manager from stack slot 1 and the remaining arguments from
 * later slots, chooses an overload by argument count and sometimes by argument types, and calls
 * the manager. It then pushes any results and returns how many it pushed. Any C# exception is
 * turned into a Lua error instead of crossing the native boundary. Register must run on a LuaState
 * before scripts use these names.
 */
using System;
using LuaInterface;
using UnityEngine;

public class AssetBundles_AssetBundleManagerWrap
{
	/// <summary>
	/// Everything between BeginClass and EndClass goes into the same class table, so these
	/// registration calls must stay inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// AssetBundleValidationOperation is passed as the base type of the binding, and the third
		// argument is left null.
		L.BeginClass(typeof(AssetBundles.AssetBundleManager), typeof(AssetBundles.AssetBundleValidationOperation), null);
		L.RegFunction("UnloadAssetMainAssetBundle", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.UnloadAssetMainAssetBundle));
		L.RegFunction("GetLoadedAssetBundle", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.GetLoadedAssetBundle));
		L.RegFunction("LoadObjectAsync", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.LoadObjectAsync));
		L.RegFunction("LoadAllObjectsAsync", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.LoadAllObjectsAsync));
		L.RegFunction("LoadLevelAsync", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.LoadLevelAsync));
		L.RegFunction("LoadAudioClip", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.LoadAudioClip));
		L.RegFunction("LoadAudioClipAsync", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.LoadAudioClipAsync));
		// Lua's == on two manager values goes to op_Equality below rather than to plain reference
		// comparison.
		L.RegFunction("__eq", new LuaCSFunction(AssetBundles_AssetBundleManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback for ahead-of-time platforms, and
	/// each wrapper below carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadAssetMainAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			// Two slots are required, the manager and the bundle name, so a method-style call such
			// as mgr:UnloadAssetMainAssetBundle("ui") passes this check and any other count raises
			// an error.
			ToLua.CheckArgsCount(L, 2);
			AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
			string assetBundleName = ToLua.CheckString(L, 2);
			assetBundleManager.UnloadAssetMainAssetBundle(assetBundleName);
			// Returning 0 tells Lua that no values were pushed.
			result = 0;
		}
		catch (Exception e)
		{
			// The exception is converted into a Lua error, and its return value is passed back as
			// this callback's result.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoadedAssetBundle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
			string assetBundleName = ToLua.CheckString(L, 2);
			string text;
			// The manager returns the bundle and also fills an out string, and both are sent back
			// to Lua.
			AssetBundles.LoadedAssetBundle o = assetBundleManager.GetLoadedAssetBundle(assetBundleName, out text);
			ToLua.PushObject(L, o);
			LuaDLL.lua_pushstring(L, text);
			// Two values go back in the order they were pushed, so Lua receives the bundle first
			// and the out string second, as in local b, s = mgr:GetLoadedAssetBundle(name, x).
			result = 2;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadObjectAsync(IntPtr L)
	{
		int result;
		try
		{
			// The top index is the argument count including the manager in slot 1, so
			// mgr:LoadObjectAsync("b", cb) gives 3.
			int num = LuaDLL.lua_gettop(L);
			int num2 = num;
			if (num2 != 3)
			{
				// With four slots, the types of slots 3 and 4 separate (bundle, bool, callback)
				// from (bundle, asset name, callback). The bool form is tested first, and a string
				// third argument falls through to the next test.
				if (num2 != 4 || !TypeChecker.CheckTypes<bool, Action<UnityEngine.Object>>(L, 3))
				{
					if (num2 == 4 && TypeChecker.CheckTypes<string, Action<UnityEngine.Object>>(L, 3))
					{
						AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
						string assetBundleName = ToLua.CheckString(L, 2);
						// ToString and ToObject read without checking because CheckTypes has
						// already confirmed slots 3 and 4.
						string assetName = ToLua.ToString(L, 3);
						Action<UnityEngine.Object> finishCallback = (Action<UnityEngine.Object>)ToLua.ToObject(L, 4);
						assetBundleManager.LoadObjectAsync(assetBundleName, assetName, finishCallback);
						result = 0;
					}
					else if (num2 == 5)
					{
						// Five slots have no type test. Check calls are used instead, so a
						// non-boolean fourth argument or a non-function fifth argument raises an
						// error rather than choosing another overload.
						AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
						string assetBundleName = ToLua.CheckString(L, 2);
						string assetName = ToLua.CheckString(L, 3);
						bool needLoadInCache = LuaDLL.luaL_checkboolean(L, 4);
						Action<UnityEngine.Object> finishCallback = (Action<UnityEngine.Object>)ToLua.CheckDelegate<Action<UnityEngine.Object>>(L, 5);
						assetBundleManager.LoadObjectAsync(assetBundleName, assetName, needLoadInCache, finishCallback);
						result = 0;
					}
					else
					{
						// Reached for any count other than 3 or 5, and for four arguments whose
						// slots 3 and 4 match neither typed form.
						result = LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadObjectAsync");
					}
				}
				else
				{
					AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
					string assetBundleName = ToLua.CheckString(L, 2);
					// lua_toboolean is enough here because CheckTypes already confirmed slot 3
					// holds a boolean.
					bool needLoadInCache = LuaDLL.lua_toboolean(L, 3);
					Action<UnityEngine.Object> finishCallback = (Action<UnityEngine.Object>)ToLua.ToObject(L, 4);
					assetBundleManager.LoadObjectAsync(assetBundleName, needLoadInCache, finishCallback);
					result = 0;
				}
			}
			else
			{
				// With three slots the only form is (bundle name, callback), and CheckDelegate
				// raises an error if slot 3 cannot be turned into Action<UnityEngine.Object>.
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				Action<UnityEngine.Object> finishCallback = (Action<UnityEngine.Object>)ToLua.CheckDelegate<Action<UnityEngine.Object>>(L, 3);
				assetBundleManager.LoadObjectAsync(assetBundleName, finishCallback);
				result = 0;
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAllObjectsAsync(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			int num2 = num;
			// The count alone picks the overload: four slots mean (bundle, type, callback) and
			// five mean (bundle, bool, type, callback), with no type tests.
			if (num2 != 4)
			{
				if (num2 == 5)
				{
					AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
					string assetBundleName = ToLua.CheckString(L, 2);
					bool needLoadInCache = LuaDLL.luaL_checkboolean(L, 3);
					// CheckMonoType reads a System.Type from slot 4, which is passed to the
					// manager together with the callback.
					Type assetBundleType = ToLua.CheckMonoType(L, 4);
					Action<UnityEngine.Object[]> finishCallback = (Action<UnityEngine.Object[]>)ToLua.CheckDelegate<Action<UnityEngine.Object[]>>(L, 5);
					assetBundleManager.LoadAllObjectsAsync(assetBundleName, needLoadInCache, assetBundleType, finishCallback);
					result = 0;
				}
				else
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAllObjectsAsync");
				}
			}
			else
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				Type assetBundleType = ToLua.CheckMonoType(L, 3);
				Action<UnityEngine.Object[]> finishCallback = (Action<UnityEngine.Object[]>)ToLua.CheckDelegate<Action<UnityEngine.Object[]>>(L, 4);
				// The three-argument manager overload takes no bool.
				assetBundleManager.LoadAllObjectsAsync(assetBundleName, assetBundleType, finishCallback);
				result = 0;
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevelAsync(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Branches are tested in order and the first match wins. For four slots only the
			// delegate type in slot 4 is tested, so when a value fits both Action<bool> and
			// Action<bool, float> the completion-callback overload is chosen.
			if (num == 4 && TypeChecker.CheckTypes<Action<bool>>(L, 4))
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				// The fourth-slot type test does not cover slot 3, so luaL_checkboolean still
				// raises an error if it is not a boolean.
				bool loadAdditively = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool> action = (Action<bool>)ToLua.ToObject(L, 4);
				assetBundleManager.LoadLevelAsync(assetBundleName, loadAdditively, action);
				result = 0;
			}
			else if (num == 4 && TypeChecker.CheckTypes<Action<bool, float>>(L, 4))
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				bool loadAdditively = LuaDLL.luaL_checkboolean(L, 3);
				Action<bool, float> progressCallback = (Action<bool, float>)ToLua.ToObject(L, 4);
				assetBundleManager.LoadLevelAsync(assetBundleName, loadAdditively, progressCallback);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool>>(L, 3))
			{
				// Five slots are told apart by slots 3 to 5. A string in slot 3 means slot 3 is a
				// level name, while a bool in slot 3 means two flags follow the bundle name, as in
				// mgr:LoadLevelAsync("b", true, false, cb).
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				Action<bool> finishCallback = (Action<bool>)ToLua.ToObject(L, 5);
				assetBundleManager.LoadLevelAsync(assetBundleName, levelName, isAdditive, finishCallback);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool>>(L, 3))
			{
				// Same slot layout as the branch above, but both booleans are flags and no level
				// name is passed.
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				bool isAdditive = LuaDLL.lua_toboolean(L, 3);
				bool finishAutoSetting = LuaDLL.lua_toboolean(L, 4);
				Action<bool> finishCallback = (Action<bool>)ToLua.ToObject(L, 5);
				assetBundleManager.LoadLevelAsync(assetBundleName, isAdditive, finishAutoSetting, finishCallback);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<string, bool, Action<bool, float>>(L, 3))
			{
				// Like the string-and-bool five-slot branch, but the callback is Action<bool,
				// float>. It is reached only when slots 3 to 5 fail the Action<bool> tests above.
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				string levelName = ToLua.ToString(L, 3);
				bool isAdditive = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> progressCallback = (Action<bool, float>)ToLua.ToObject(L, 5);
				assetBundleManager.LoadLevelAsync(assetBundleName, levelName, isAdditive, progressCallback);
				result = 0;
			}
			else if (num == 5 && TypeChecker.CheckTypes<bool, bool, Action<bool, float>>(L, 3))
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				bool loadAdditive = LuaDLL.lua_toboolean(L, 3);
				bool relayout = LuaDLL.lua_toboolean(L, 4);
				Action<bool, float> progressCallback = (Action<bool, float>)ToLua.ToObject(L, 5);
				assetBundleManager.LoadLevelAsync(assetBundleName, loadAdditive, relayout, progressCallback);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<Action<bool>>(L, 6))
			{
				// With six slots every form is (bundle, level, bool, bool, callback), so only the
				// delegate in slot 6 is tested and the other slots are read with Check calls.
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				string levelName = ToLua.CheckString(L, 3);
				bool loadAdditively = LuaDLL.luaL_checkboolean(L, 4);
				bool relayout = LuaDLL.luaL_checkboolean(L, 5);
				Action<bool> action = (Action<bool>)ToLua.ToObject(L, 6);
				assetBundleManager.LoadLevelAsync(assetBundleName, levelName, loadAdditively, relayout, action);
				result = 0;
			}
			else if (num == 6 && TypeChecker.CheckTypes<Action<bool, float>>(L, 6))
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetBundleName = ToLua.CheckString(L, 2);
				string levelName = ToLua.CheckString(L, 3);
				bool loadAdditively = LuaDLL.luaL_checkboolean(L, 4);
				bool relayout = LuaDLL.luaL_checkboolean(L, 5);
				Action<bool, float> progressCallback = (Action<bool, float>)ToLua.ToObject(L, 6);
				assetBundleManager.LoadLevelAsync(assetBundleName, levelName, loadAdditively, relayout, progressCallback);
				result = 0;
			}
			else
			{
				// Raised for counts other than 4, 5 or 6, and for those counts when no branch's
				// type test matches.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadLevelAsync");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAudioClip(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			int num2 = num;
			// Two slots mean only an asset name is given, and three mean a bundle name followed by
			// an asset name.
			if (num2 != 2)
			{
				if (num2 != 3)
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAudioClip");
				}
				else
				{
					AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
					string assetBundleName = ToLua.CheckString(L, 2);
					string assetName = ToLua.CheckString(L, 3);
					AudioClip o = assetBundleManager.LoadAudioClip(assetBundleName, assetName);
					// PushSealed pushes the AudioClip result as the single return value.
					ToLua.PushSealed<AudioClip>(L, o);
					result = 1;
				}
			}
			else
			{
				// The two-slot form reads slot 2 as the asset name, not the bundle name.
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				AudioClip o = assetBundleManager.LoadAudioClip(assetName);
				ToLua.PushSealed<AudioClip>(L, o);
				result = 1;
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAudioClipAsync(IntPtr L)
	{
		int result;
		try
		{
			int num = LuaDLL.lua_gettop(L);
			int num2 = num;
			// Like LoadAudioClip, with a trailing Action<AudioClip> callback, so the valid counts
			// are 3 and 4.
			if (num2 != 3)
			{
				if (num2 != 4)
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleManager.LoadAudioClipAsync");
				}
				else
				{
					AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
					string assetBundleName = ToLua.CheckString(L, 2);
					string assetName = ToLua.CheckString(L, 3);
					Action<AudioClip> finishCallback = (Action<AudioClip>)ToLua.CheckDelegate<Action<AudioClip>>(L, 4);
					assetBundleManager.LoadAudioClipAsync(assetBundleName, assetName, finishCallback);
					// Nothing is pushed, because the clip is delivered later through the callback.
					result = 0;
				}
			}
			else
			{
				AssetBundles.AssetBundleManager assetBundleManager = (AssetBundles.AssetBundleManager)ToLua.CheckObject<AssetBundles.AssetBundleManager>(L, 1);
				string assetName = ToLua.CheckString(L, 2);
				Action<AudioClip> finishCallback = (Action<AudioClip>)ToLua.CheckDelegate<Action<AudioClip>>(L, 3);
				assetBundleManager.LoadAudioClipAsync(assetName, finishCallback);
				result = 0;
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua passes both operands of == as two slots, which this check requires.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object a = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object b = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The comparison uses UnityEngine.Object's == operator on the two values cast to
			// UnityEngine.Object, and a single boolean goes back to Lua.
			bool b2 = a == b;
			LuaDLL.lua_pushboolean(L, b2);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}

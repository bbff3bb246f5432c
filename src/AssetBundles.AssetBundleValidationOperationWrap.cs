/*
 * Exposes AssetBundles.AssetBundleValidationOperation to Lua through the ToLua binding library.
 * Register enters the type into a LuaState, and every entry maps a Lua name to a static callback
 * that reads arguments from the Lua stack by slot index, checks their types, calls the matching C#
 * member, and pushes any result back. Each callback returns the number of values it pushed.
 * Instance members expect the object in slot 1, and overloaded methods choose a call by counting
 * stack slots. Ten delegate members are exposed as Lua properties through getter/setter pairs, and
 * any exception becomes a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class AssetBundles_AssetBundleValidationOperationWrap
{
	/// <summary>
	/// Called once per LuaState while bindings are being set up. BeginClass opens the class table
	/// and links MonoBehaviour as its base binding. Every RegFunction and RegVar below must come
	/// before EndClass, which closes the table.
	/// </summary>
	public static void Register(LuaState L) 
    {
		L.BeginClass(typeof(AssetBundles.AssetBundleValidationOperation), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("CheckFirstPackage", CheckFirstPackage);
		L.RegFunction("IsFirstDownload", IsFirstDownload);
		L.RegFunction("Validation", Validation);
		L.RegFunction("GetGameName", GetGameName);
		L.RegFunction("IsDone", IsDone);
		L.RegFunction("ManualSetEnvironment", ManualSetEnvironment);
		L.RegFunction("DownloadStartFeedbackResult", DownloadStartFeedbackResult);
		L.RegFunction("SupendToRecovery", SupendToRecovery);
		L.RegFunction("SupendToAbort", SupendToAbort);
		// Mapping __eq to op_Equality makes Lua == between two wrapped objects use
		// UnityEngine.Object equality rather than plain userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning obj.OnStart in Lua is
		// routed to get_OnStart or set_OnStart below. The same pattern applies to the nine
		// delegate members that follow.
		L.RegVar("OnStart", get_OnStart, set_OnStart);
		L.RegVar("OnFatalError", get_OnFatalError, set_OnFatalError);
		L.RegVar("OnDownloadStart", get_OnDownloadStart, set_OnDownloadStart);
		L.RegVar("OnDownloadStartFeedbackResult", get_OnDownloadStartFeedbackResult, set_OnDownloadStartFeedbackResult);
		L.RegVar("OnDownloading", get_OnDownloading, set_OnDownloading);
		L.RegVar("OnDownloadSupend", get_OnDownloadSupend, set_OnDownloadSupend);
		L.RegVar("OnDownloadRecovery", get_OnDownloadRecovery, set_OnDownloadRecovery);
		L.RegVar("OnDownloadAbort", get_OnDownloadAbort, set_OnDownloadAbort);
		L.RegVar("OnDownloadFinish", get_OnDownloadFinish, set_OnDownloadFinish);
		L.RegVar("OnEnd", get_OnEnd, set_OnEnd);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native Lua code under ahead-of-time
	/// compilation. Every callback in this class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CheckFirstPackage(IntPtr L)
	{
		try
		{
			// CheckFirstPackage is called as a static, so there is no self slot. Exactly one
			// argument, a string, is required, and any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Boolean o = AssetBundles.AssetBundleValidationOperation.CheckFirstPackage(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception converts the managed exception into a Lua error. Its return value
			// is handed straight back to the Lua runtime.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsFirstDownload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects a slot-1 value that is not this type. This means calling with a
			// dot instead of a colon, which drops the self argument, fails here.
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			System.Boolean o = obj.IsFirstDownload();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Validation(IntPtr L)
	{
		try
		{
			// The count includes the self object in slot 1, so one more than the number of C#
			// arguments passed from Lua is expected. For example, op:Validation(a, b) yields 3.
			int count = LuaDLL.lua_gettop(L);

			// With only self and two strings, the wrapper fills the last two parameters itself
			// with 1048576 and 8.
			if (count == 3)
			{
				AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				obj.Validation(arg0, arg1, 1048576, 8);
				return 0;
			}
			else if (count == 4)
			{
				AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				// tolua_checkint64 reads slot 4 as a 64-bit integer, so values beyond the exact
				// range of a double are not lost in transit.
				System.Int64 arg2 = (long)LuaDLL.tolua_checkint64(L, 4);
				obj.Validation(arg0, arg1, arg2, 8);
				return 0;
			}
			else if (count == 5)
			{
				AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				System.Int64 arg2 = (long)LuaDLL.tolua_checkint64(L, 4);
				// luaL_checknumber returns a double, and the cast to int truncates toward zero.
				// For example, 8.9 becomes 8 and -2.5 becomes -2.
				System.Int32 arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
				obj.Validation(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Reached for any count other than 3, 4 or 5. For example, a call with self and one
			// string (count 2) raises this Lua error without calling Validation.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleValidationOperation.Validation");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGameName(IntPtr L)
	{
		try
		{
			// Only self is accepted. The returned string is pushed as the single Lua result.
			ToLua.CheckArgsCount(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			System.String o = obj.GetGameName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			// IsDone takes no arguments besides self, and its bool result becomes a Lua boolean.
			// This lets Lua poll it, for example once per frame.
			System.Boolean o = obj.IsDone();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ManualSetEnvironment(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With self and a string only, null is passed as the Action argument, so no completion
			// callback is attached.
			if (count == 2)
			{
				AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.ManualSetEnvironment(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua value in slot 3 into a System.Action. A value that
				// cannot be converted raises an error before ManualSetEnvironment runs.
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.ManualSetEnvironment(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetBundles.AssetBundleValidationOperation.ManualSetEnvironment");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownloadStartFeedbackResult(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			// luaL_checkboolean requires a real Lua boolean in slot 2.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.DownloadStartFeedbackResult(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SupendToRecovery(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			// SupendToRecovery and SupendToAbort below both take only self and push nothing, so
			// Lua sees no return value.
			obj.SupendToRecovery();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SupendToAbort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)ToLua.CheckObject<AssetBundles.AssetBundleValidationOperation>(L, 1);
			obj.SupendToAbort();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A value that is not a UnityEngine.Object makes the cast
			// throw, and the catch block turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so an object whose native side has
			// been destroyed compares equal to null (nil in Lua).
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnStart(IntPtr L)
	{
		// o is declared outside the try block so the catch block can pass it to toluaL_exception.
		// If o is still null, the error reports the given nil-index message.
		object o = null;
		try
		{
			// Getters take the receiver from slot 1 without a type check. A nil receiver leaves
			// obj null, and the member access throws into the catch block.
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnStart;
			// Push converts the delegate, which may be null, into a Lua value so Lua can read the
			// currently assigned handler.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnFatalError(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnFatalError;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnFatalError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// OnDownloadStart carries a 64-bit argument, so this getter and its setter use
			// Action<Int64> rather than Action.
			System.Action<System.Int64> ret = obj.OnDownloadStart;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadStartFeedbackResult(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// OnDownloadStartFeedbackResult is an Action<Boolean>. Its setter below requires a Lua
			// value convertible to that exact delegate type.
			System.Action<System.Boolean> ret = obj.OnDownloadStartFeedbackResult;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadStartFeedbackResult on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloading(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// OnDownloading, like OnDownloadStart, is an Action<Int64>, and it is pushed the same
			// way.
			System.Action<System.Int64> ret = obj.OnDownloading;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloading on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadSupend(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// OnDownloadSupend, OnDownloadRecovery, OnDownloadAbort, OnDownloadFinish and OnEnd
			// are plain Action members. Their getters differ only in the member read.
			System.Action ret = obj.OnDownloadSupend;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadSupend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadRecovery(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnDownloadRecovery;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadRecovery on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadAbort(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnDownloadAbort;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadAbort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDownloadFinish(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnDownloadFinish;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadFinish on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnEnd(IntPtr L)
	{
		object o = null;
		try
		{
			// The receiver is read without checks here as well. Reading OnEnd on nil produces the
			// "attempt to index OnEnd on a nil value" error.
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action ret = obj.OnEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEnd on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnStart(IntPtr L)
	{
		object o = null;
		try
		{
			// Setters expect the receiver in slot 1 and the new value in slot 2, matching ToLua's
			// property-assignment call layout.
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// CheckDelegate converts the Lua value into a System.Action.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			// This is a plain assignment, so it replaces whatever handler was set before rather
			// than adding to it.
			obj.OnStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnFatalError(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnFatalError = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnFatalError on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadStart(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// The Lua value must convert to Action<Int64>. A value that fails conversion raises an
			// error, and the existing handler is left unchanged.
			System.Action<System.Int64> arg0 = (System.Action<System.Int64>)ToLua.CheckDelegate<System.Action<System.Int64>>(L, 2);
			obj.OnDownloadStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadStartFeedbackResult(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// The Boolean variant follows the same rule: a conversion failure leaves
			// OnDownloadStartFeedbackResult untouched.
			System.Action<System.Boolean> arg0 = (System.Action<System.Boolean>)ToLua.CheckDelegate<System.Action<System.Boolean>>(L, 2);
			obj.OnDownloadStartFeedbackResult = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadStartFeedbackResult on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloading(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// This assignment also replaces the previous OnDownloading handler.
			System.Action<System.Int64> arg0 = (System.Action<System.Int64>)ToLua.CheckDelegate<System.Action<System.Int64>>(L, 2);
			obj.OnDownloading = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloading on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadSupend(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// Converted as a parameterless Action, like the remaining setters in this file.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnDownloadSupend = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadSupend on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadRecovery(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// If either the receiver or the conversion fails, the error is raised before the
			// assignment, so OnDownloadRecovery keeps its old value.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnDownloadRecovery = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadRecovery on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadAbort(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// The order of steps matters: the receiver is fetched first, so a nil receiver is
			// reported as an index error before the delegate is checked.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnDownloadAbort = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadAbort on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDownloadFinish(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// This assigns OnDownloadFinish and pushes nothing, so the setter returns 0 results.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnDownloadFinish = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnDownloadFinish on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnEnd(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetBundles.AssetBundleValidationOperation obj = (AssetBundles.AssetBundleValidationOperation)o;
			// This is the last setter. It replaces OnEnd in the same way as the setters above.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.OnEnd = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnEnd on a nil value");
		}
	}
}

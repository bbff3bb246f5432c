/*
 * Exposes EasyTouch's static settings and queries, its camera list, two instance flags, Unity
 * object equality and its handler delegate types as Lua-callable C functions. Most entry points
 * are one-line wrappers around one of three helpers: StaticCall for calls that push nothing,
 * StaticGet for zero-argument getters that push one value, and CreateHandler for building
 * delegates from Lua functions. Each callback returns how many values it left on the Lua stack,
 * which Lua takes as the function's results. Each one catches C# exceptions and hands them to
 * toluaL_exception.
 */
using System;
using LuaInterface;
using HedgehogTeam.EasyTouch;

/// <summary>
/// The static settings functions, the two instance getters, equality and the handler constructors
/// that Register names and the other parts do not hold.
/// </summary>
public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Runs a static EasyTouch call with exactly count Lua arguments; any exception becomes a Lua error.
	/// </summary>
	static int StaticCall(IntPtr L, int count, Action call)
	{
		// The count check comes first, so a wrong number of arguments fails before EasyTouch is
		// called. The lambda reads its own arguments from the stack only when call() runs, so a
		// bad argument type also throws inside this try. Returning 0 tells Lua that the call
		// produced no results.
		try
		{
			ToLua.CheckArgsCount(L, count);
			call();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the result of a static EasyTouch getter that takes no Lua arguments.
	/// </summary>
	static int StaticGet<T>(IntPtr L, Func<T> get)
	{
		// Zero arguments are required, so a getter called with a stray argument raises an error
		// instead of ignoring it. The value from get() is the single result, hence the return of
		// 1.
		try
		{
			ToLua.CheckArgsCount(L, 0);
			ToLua.Push(L, get());
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds handler T from a Lua function, bound to the self table when a second argument is given.
	/// </summary>
	static int CreateHandler<T>(IntPtr L) where T : Delegate
	{
		// lua_gettop gives the argument count. With one argument, the delegate calls the Lua
		// function plainly. With two or more, argument 2 is checked as a table and the delegate is
		// bound to it, so Handler(fn, self) works. Arguments past the second are neither checked
		// nor used. The new delegate is the one pushed result.
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			ToLua.Push(L, count == 1 ? DelegateTraits<T>.Create(func) : DelegateTraits<T>.Create(func, ToLua.CheckLuaTable(L, 2)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// The Lua number is cast to int, which truncates toward zero, so ResetTouch(2.9) passes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTouch(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.ResetTouch((int)LuaDLL.luaL_checknumber(L, 1))); }
	/// <summary>
	/// The boolean setters that follow share this shape: one argument, read with luaL_checkboolean
	/// inside the lambda and handed straight to the EasyTouch setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnabled(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnabled(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableUIDetection(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnableUIDetection(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUICompatibily(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetUICompatibily(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoUpdateUI(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetAutoUpdateUI(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNGUICompatibility(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetNGUICompatibility(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableAutoSelect(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnableAutoSelect(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAutoUpdatePickedObject(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetAutoUpdatePickedObject(LuaDLL.luaL_checkboolean(L, 1))); }
	/// <summary>
	/// Set3DPickableLayer and Set2DPickableLayer read their argument with ToLua.ToLayerMask, a
	/// conversion call rather than one of the check functions used by the other setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set3DPickableLayer(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.Set3DPickableLayer(ToLua.ToLayerMask(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnable2DCollider(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnable2DCollider(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set2DPickableLayer(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.Set2DPickableLayer(ToLua.ToLayerMask(L, 1))); }
	/// <summary>
	/// CheckObject is given the enum's Type, and its object result is unboxed by the cast. A value
	/// of another type makes the cast throw inside StaticCall's try. DoubleTapDetection and
	/// TwoFingerPickMethod below are read the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGesturePriority(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetGesturePriority((EasyTouch.GesturePriority)ToLua.CheckObject(L, 1, typeof(EasyTouch.GesturePriority)))); }
	/// <summary>
	/// Lua numbers arrive as doubles, and the float settings narrow them with a cast, so a value
	/// like 0.1 becomes the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStationaryTolerance(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetStationaryTolerance((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLongTapTime(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetLongTapTime((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDoubleTapTime(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetDoubleTapTime((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDoubleTapMethod(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetDoubleTapMethod((EasyTouch.DoubleTapDetection)ToLua.CheckObject(L, 1, typeof(EasyTouch.DoubleTapDetection)))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSwipeTolerance(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetSwipeTolerance((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnable2FingersGesture(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnable2FingersGesture(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTwoFingerPickMethod(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetTwoFingerPickMethod((EasyTouch.TwoFingerPickMethod)ToLua.CheckObject(L, 1, typeof(EasyTouch.TwoFingerPickMethod)))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnablePinch(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnablePinch(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMinPinchLength(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetMinPinchLength((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnableTwist(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetEnableTwist(LuaDLL.luaL_checkboolean(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMinTwistAngle(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetMinTwistAngle((float)LuaDLL.luaL_checknumber(L, 1))); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSecondFingerSimulation(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.SetSecondFingerSimulation(LuaDLL.luaL_checkboolean(L, 1))); }
	/// <summary>
	/// Each getter passes the EasyTouch method group itself. It converts to Func&lt;T&gt;, with T
	/// taken from that method's return type, so each getter pushes a value of that type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnabled(IntPtr L) { return StaticGet(L, EasyTouch.GetEnabled); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableUIDetection(IntPtr L) { return StaticGet(L, EasyTouch.GetEnableUIDetection); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIComptability(IntPtr L) { return StaticGet(L, EasyTouch.GetUIComptability); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoUpdateUI(IntPtr L) { return StaticGet(L, EasyTouch.GetAutoUpdateUI); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNGUICompatibility(IntPtr L) { return StaticGet(L, EasyTouch.GetNGUICompatibility); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableAutoSelect(IntPtr L) { return StaticGet(L, EasyTouch.GetEnableAutoSelect); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoUpdatePickedObject(IntPtr L) { return StaticGet(L, EasyTouch.GetAutoUpdatePickedObject); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get3DPickableLayer(IntPtr L) { return StaticGet(L, EasyTouch.Get3DPickableLayer); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnable2DCollider(IntPtr L) { return StaticGet(L, EasyTouch.GetEnable2DCollider); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get2DPickableLayer(IntPtr L) { return StaticGet(L, EasyTouch.Get2DPickableLayer); }
	/// <summary>
	/// Enum and LayerMask results go through the same single ToLua.Push in StaticGet as the bool
	/// and float ones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGesturePriority(IntPtr L) { return StaticGet(L, EasyTouch.GetGesturePriority); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStationaryTolerance(IntPtr L) { return StaticGet(L, EasyTouch.GetStationaryTolerance); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetlongTapTime(IntPtr L) { return StaticGet(L, EasyTouch.GetlongTapTime); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleTapTime(IntPtr L) { return StaticGet(L, EasyTouch.GetDoubleTapTime); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleTapMethod(IntPtr L) { return StaticGet(L, EasyTouch.GetDoubleTapMethod); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSwipeTolerance(IntPtr L) { return StaticGet(L, EasyTouch.GetSwipeTolerance); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnable2FingersGesture(IntPtr L) { return StaticGet(L, EasyTouch.GetEnable2FingersGesture); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTwoFingerPickMethod(IntPtr L) { return StaticGet(L, EasyTouch.GetTwoFingerPickMethod); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnablePinch(IntPtr L) { return StaticGet(L, EasyTouch.GetEnablePinch); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinPinchLength(IntPtr L) { return StaticGet(L, EasyTouch.GetMinPinchLength); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableTwist(IntPtr L) { return StaticGet(L, EasyTouch.GetEnableTwist); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinTwistAngle(IntPtr L) { return StaticGet(L, EasyTouch.GetMinTwistAngle); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSecondeFingerSimulation(IntPtr L) { return StaticGet(L, EasyTouch.GetSecondeFingerSimulation); }
	/// <summary>
	/// ForceClearEvents takes no arguments, so the method group itself serves as the Action and the
	/// required count is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceClearEvents(IntPtr L) { return StaticCall(L, 0, EasyTouch.ForceClearEvents); }

	/// <summary>
	/// AddCamera(camera) or AddCamera(camera, guiCamera).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCamera(IntPtr L)
	{
		// The camera in argument 1 is checked before the count is examined. AddCamera() with no
		// arguments therefore fails on that check instead of reaching the throw below.
		try
		{
			int count = LuaDLL.lua_gettop(L);
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
			if (count == 1)
			{
				EasyTouch.AddCamera(arg0);
				return 0;
			}
			else if (count == 2)
			{
				// Two arguments select the EasyTouch overload that also takes a boolean, read from
				// argument 2.
				EasyTouch.AddCamera(arg0, LuaDLL.luaL_checkboolean(L, 2));
				return 0;
			}
			// Reached when the camera check passes but the count is neither 1 nor 2, e.g.
			// AddCamera(cam, true, x) with count 3.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.EasyTouch.AddCamera");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Exactly one argument, the camera to remove. Its type is checked inside StaticCall's try, so
	/// a wrong type becomes a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCamera(IntPtr L) { return StaticCall(L, 1, () => EasyTouch.RemoveCamera((UnityEngine.Camera)ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera)))); }

	/// <summary>
	/// GetCamera() gives the first touch camera, GetCamera(index) the one at that index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCamera(IntPtr L)
	{
		try
		{
			// More than one argument is rejected up front. Zero picks the parameterless EasyTouch
			// overload and one picks the indexed overload.
			int count = LuaDLL.lua_gettop(L);
			if (count > 1)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.EasyTouch.GetCamera");
			}
			// The index is truncated to int, so GetCamera(1.5) asks for index 1.
			UnityEngine.Camera o = count == 0 ? EasyTouch.GetCamera() : EasyTouch.GetCamera((int)LuaDLL.luaL_checknumber(L, 1));
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both operands are read with ToObject, not CheckObject. Casting them to UnityEngine.Object
	/// makes == use Unity's overloaded operator, under which a destroyed object compares equal to
	/// null. A non-Unity object makes the cast throw, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			LuaDLL.lua_pushboolean(L, arg0 == arg1);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// o is declared outside the try so the catch can pass whatever was read to toluaL_exception,
	/// together with the nil-index message. If argument 1 reads as null, the cast gives null and
	/// reading obj.enable throws into that catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyTouch obj = (EasyTouch)o;
			LuaDLL.lua_pushboolean(L, obj.enable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable on a nil value");
		}
	}

	/// <summary>
	/// Same pattern as get_enable: one pushed boolean, with the read object kept for the error
	/// path.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableRemote(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			EasyTouch obj = (EasyTouch)o;
			LuaDLL.lua_pushboolean(L, obj.enableRemote);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableRemote on a nil value");
		}
	}

	/// <summary>
	/// Each constructor below is the Lua-side way to create one EasyTouch delegate type. All of
	/// them forward to CreateHandler and differ only in the type argument, so supporting another
	/// handler type takes one more line of this form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchCancelHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.Cancel2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchStartHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchDownHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchUpHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler(IntPtr L) { return CreateHandler<EasyTouch.SimpleTapHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler(IntPtr L) { return CreateHandler<EasyTouch.DoubleTapHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTapStartHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTapHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTapEndHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler(IntPtr L) { return CreateHandler<EasyTouch.DragStartHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragHandler(IntPtr L) { return CreateHandler<EasyTouch.DragHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler(IntPtr L) { return CreateHandler<EasyTouch.DragEndHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler(IntPtr L) { return CreateHandler<EasyTouch.SwipeStartHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler(IntPtr L) { return CreateHandler<EasyTouch.SwipeHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler(IntPtr L) { return CreateHandler<EasyTouch.SwipeEndHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchStart2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchDown2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.TouchUp2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.SimpleTap2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.DoubleTap2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTapStart2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTap2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.LongTapEnd2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TwistHandler(IntPtr L) { return CreateHandler<EasyTouch.TwistHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler(IntPtr L) { return CreateHandler<EasyTouch.TwistEndHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchHandler(IntPtr L) { return CreateHandler<EasyTouch.PinchHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler(IntPtr L) { return CreateHandler<EasyTouch.PinchInHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler(IntPtr L) { return CreateHandler<EasyTouch.PinchOutHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler(IntPtr L) { return CreateHandler<EasyTouch.PinchEndHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.DragStart2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.Drag2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.DragEnd2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.SwipeStart2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.Swipe2FingersHandler>(L); }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler(IntPtr L) { return CreateHandler<EasyTouch.SwipeEnd2FingersHandler>(L); }
	/// <summary>
	/// EasyTouchIsReadyHandler is built like the gesture handlers above, from a Lua function and an
	/// optional self table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler(IntPtr L) { return CreateHandler<EasyTouch.EasyTouchIsReadyHandler>(L); }
}

/*
 * Lets Lua script read EasyTouch's two-finger and UI gesture events and write its settings,
 * through static callbacks marked for LuaCSFunction use on this partial wrapper class. Each event
 * getter ignores any instance on the stack, pushes a new EventObject that names one EasyTouch
 * delegate type, and reports one result. Each setter takes the target EasyTouch from Lua stack
 * slot 1 and the new value from slot 2, assigns it, and reports no results. Any exception in a
 * setter goes to LuaDLL.toluaL_exception along with the target, and the callback returns what that
 * call returns. No method keeps state between calls, so the callbacks can run in any order.
 */
using System;
using LuaInterface;
using HedgehogTeam.EasyTouch;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap {
	/// <summary>
	/// Event getters follow one pattern: they never read stack arguments or an EasyTouch instance.
	/// They push an EventObject built only from the handler's Type, so what reaches Lua says which
	/// delegate type the event uses, not its current subscribers. Each call allocates a new
	/// EventObject, so two reads of the same event give two distinct objects.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DoubleTap2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.DoubleTap2FingersHandler)));
		// The return value is the count of results left on the Lua stack; the one pushed
		// EventObject makes it 1.
		return 1;
	}

	/// <summary>
	/// The long-tap events come as start, ongoing and end, each with its own handler type, so Lua
	/// gets three separate EventObjects rather than one shared one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapStart2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.LongTapStart2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTap2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.LongTap2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_LongTapEnd2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.LongTapEnd2FingersHandler)));
		return 1;
	}

	/// <summary>
	/// Twist has an ongoing event and an end event but no start getter here, unlike the long-tap,
	/// drag and swipe groups.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Twist(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.TwistHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_TwistEnd(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.TwistEndHandler)));
		return 1;
	}

	/// <summary>
	/// Pinch has a general event, separate in and out events and an end event, each wrapped with
	/// its own handler type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Pinch(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.PinchHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchIn(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.PinchInHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchOut(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.PinchOutHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_PinchEnd(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.PinchEndHandler)));
		return 1;
	}

	/// <summary>
	/// Drag and swipe for two fingers come as start, ongoing and end getters, built the same way as
	/// the pinch ones above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragStart2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.DragStart2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Drag2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.Drag2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_DragEnd2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.DragEnd2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeStart2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.SwipeStart2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_Swipe2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.Swipe2FingersHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_SwipeEnd2Fingers(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.SwipeEnd2FingersHandler)));
		return 1;
	}

	/// <summary>
	/// On_EasyTouchIsReady and the two UI-element events use the same push-and-return-1 pattern,
	/// even though they are not gesture events.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_EasyTouchIsReady(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.EasyTouchIsReadyHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_OverUIElement(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.OverUIElementHandler)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_On_UIElementTouchUp(IntPtr L) {
		ToLua.Push(L, new EventObject(typeof(EasyTouch.UIElementTouchUpHandler)));
		return 1;
	}

	/// <summary>
	/// Setters all follow one pattern: slot 1 is the EasyTouch target, slot 2 is the new value, and
	/// the return is 0 because nothing is pushed. They differ only in how slot 2 is read:
	/// luaL_checkboolean for flags, luaL_checknumber narrowed to float for tolerances and times,
	/// ToLua.CheckObject plus a cast for enums and lists, and ToLua.ToLayerMask for layer masks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enable(IntPtr L) {
		// obj is declared outside the try so the catch block can pass the target to
		// toluaL_exception even when the cast or the value read fails later. It stays null if
		// ToObject itself throws.
		object obj = null;

		try {
			// Slot 1 is read before the value in slot 2. If slot 2 is bad, the exception is raised
			// after obj is set, so the error call still receives the target.
			obj = ToLua.ToObject(L, 1);
			// A non-EasyTouch object in slot 1 throws InvalidCastException here. A nil slot gives
			// a null reference that only fails at the assignment below. Either way control goes to
			// the catch.
			EasyTouch o = (EasyTouch)obj;
			// A non-boolean in slot 2 is rejected by the check before any assignment, so the
			// property keeps its old value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable = arg0;
			// Zero results: a property assignment from Lua leaves nothing on the stack.
			return 0;
		}
		catch(Exception e) {
			// Every failure in the try, whether a nil target, a wrong type or a bad argument, ends
			// here. The fixed message assumes the nil-target case, so a bad slot 2 value also
			// reports "attempt to index enable on a nil value" alongside the real exception.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enableRemote(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableRemote = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableRemote on a nil value");
		}
	}

	/// <summary>
	/// Enum setters such as this one, doubleTapDetection and twoFingerPickMethod read slot 2
	/// through ToLua.CheckObject with the enum's Type, then unbox it with a cast. If the object is
	/// of another type, the cast throws InvalidCastException, which reaches the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gesturePriority(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			EasyTouch.GesturePriority arg0 = (EasyTouch.GesturePriority)ToLua.CheckObject(L, 2, typeof(EasyTouch.GesturePriority));
			o.gesturePriority = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gesturePriority on a nil value");
		}
	}

	/// <summary>
	/// Numeric setters read slot 2 as a Lua number (a double) and narrow it to float. For example,
	/// 0.1 is stored as the nearest float, about 0.100000001. A double above float's range becomes
	/// infinity by C# conversion rules. No range check is made, so negative or zero tolerances are
	/// assigned as given.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_StationaryTolerance(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// The float cast happens before the assignment, so any precision loss is already in
			// place when EasyTouch receives the value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.StationaryTolerance = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index StationaryTolerance on a nil value");
		}
	}

	/// <summary>
	/// longTapTime and doubleTapTime use the same double-to-float path as StationaryTolerance. A
	/// Lua integer such as 1 arrives as 1.0f.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_longTapTime(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.longTapTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index longTapTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeTolerance(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.swipeTolerance = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index swipeTolerance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_minPinchLength(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.minPinchLength = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minPinchLength on a nil value");
		}
	}

	/// <summary>
	/// minTwistAngle and minPinchLength are plain float assignments. Their units and meaning depend
	/// on EasyTouch and are not checked here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_minTwistAngle(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.minTwistAngle = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index minTwistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_doubleTapDetection(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			EasyTouch.DoubleTapDetection arg0 = (EasyTouch.DoubleTapDetection)ToLua.CheckObject(L, 2, typeof(EasyTouch.DoubleTapDetection));
			o.doubleTapDetection = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doubleTapDetection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_doubleTapTime(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.doubleTapTime = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index doubleTapTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_alwaysSendSwipe(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.alwaysSendSwipe = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index alwaysSendSwipe on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enable2FingersGesture(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2FingersGesture = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2FingersGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enableTwist(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableTwist = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enablePinch(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enablePinch = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enablePinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enable2FingersSwipe(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2FingersSwipe = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2FingersSwipe on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_twoFingerPickMethod(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			EasyTouch.TwoFingerPickMethod arg0 = (EasyTouch.TwoFingerPickMethod)ToLua.CheckObject(L, 2, typeof(EasyTouch.TwoFingerPickMethod));
			o.twoFingerPickMethod = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index twoFingerPickMethod on a nil value");
		}
	}

	/// <summary>
	/// touchCameras receives whatever List&lt;ECamera&gt; object is in slot 2 after the type check.
	/// The setter assigns that reference directly, builds no list of its own and does not look at
	/// the elements.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_touchCameras(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			// The argument must already be a List<ECamera> on the Lua side. A Lua table is not
			// turned into a list here, and a mismatch goes to the catch.
			System.Collections.Generic.List<ECamera> arg0 = (System.Collections.Generic.List<ECamera>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<ECamera>));
			o.touchCameras = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchCameras on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoSelect(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoSelect = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoSelect on a nil value");
		}
	}

	/// <summary>
	/// Layer-mask setters (pickableLayers3D, pickableLayers2D, nGUILayers) read slot 2 with
	/// ToLua.ToLayerMask rather than CheckObject and use the result as a UnityEngine.LayerMask
	/// value. The mask bits are passed on unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickableLayers3D(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.pickableLayers3D = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pickableLayers3D on a nil value");
		}
	}

	/// <summary>
	/// enable2D is a plain boolean flag. It is set on its own here, independent of
	/// pickableLayers2D, which has its own setter further down.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enable2D(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enable2D = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enable2D on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickableLayers2D(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.pickableLayers2D = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pickableLayers2D on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoUpdatePickedObject(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoUpdatePickedObject = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoUpdatePickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_allowUIDetection(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.allowUIDetection = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index allowUIDetection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enableUIMode(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableUIMode = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableUIMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoUpdatePickedUI(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.autoUpdatePickedUI = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index autoUpdatePickedUI on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enabledNGuiMode(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enabledNGuiMode = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabledNGuiMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_nGUILayers(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			o.nGUILayers = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nGUILayers on a nil value");
		}
	}

	/// <summary>
	/// nGUICameras follows the touchCameras pattern with List&lt;UnityEngine.Camera&gt;: a type
	/// check on slot 2 followed by a direct reference assignment.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_nGUICameras(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			System.Collections.Generic.List<UnityEngine.Camera> arg0 = (System.Collections.Generic.List<UnityEngine.Camera>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Camera>));
			o.nGUICameras = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nGUICameras on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enableSimulation(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enableSimulation = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enableSimulation on a nil value");
		}
	}

	/// <summary>
	/// twistKey and swipeKey take a UnityEngine.KeyCode enum through CheckObject and a cast, like
	/// the other enum setters. The key itself is not checked.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_twistKey(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)ToLua.CheckObject(L, 2, typeof(UnityEngine.KeyCode));
			o.twistKey = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index twistKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeKey(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			UnityEngine.KeyCode arg0 = (UnityEngine.KeyCode)ToLua.CheckObject(L, 2, typeof(UnityEngine.KeyCode));
			o.swipeKey = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index swipeKey on a nil value");
		}
	}

	/// <summary>
	/// The four show…Inspector setters are boolean flags using the same checkboolean path as the
	/// other flags.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showGuiInspector(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showGuiInspector = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showGuiInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showSelectInspector(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showSelectInspector = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSelectInspector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showGestureInspector(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showGestureInspector = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showGestureInspector on a nil value");
		}
	}

	/// <summary>
	/// showTwoFingerInspector is the last setter and uses the same pattern: read the target, check
	/// a boolean, assign it, and return 0, with failures sent to toluaL_exception.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_showTwoFingerInspector(IntPtr L) {
		object obj = null;

		try {
			obj = ToLua.ToObject(L, 1);
			EasyTouch o = (EasyTouch)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.showTwoFingerInspector = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showTwoFingerInspector on a nil value");
		}
	}
}

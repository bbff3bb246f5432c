/*
 * Exposes the settings and event fields of an EasyTouch component to Lua as read-only property
 * callbacks. Each instance getter follows the same steps. It takes the object at Lua stack slot 1
 * and casts it to EasyTouch. It reads one member and pushes it with a push routine chosen by the
 * member's C# type: numbers, booleans, enums, layer masks, lists or Unity objects. It then returns
 * 1 to report one result. Two static getters push the shared EasyTouch values without reading any
 * argument. The event getters push a fresh EventObject that names the delegate type.
 */
using System;
using LuaInterface;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// The attribute marks this static method as callable from native code under ahead-of-time
	/// compilation, which is how Lua reaches it as a LuaCSFunction. The signature must stay
	/// (IntPtr) returning int, and the return value is the number of Lua results left on the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_gesturePriority(IntPtr L)
	{
		// Declared outside the try so the catch block can hand toluaL_exception whatever was
		// fetched from the stack. It stays null when ToObject itself throws.
		object o = null;

		try
		{
			// Slot 1 holds the object whose field is being read. For a Lua expression like
			// et.gesturePriority, that is et.
			o = ToLua.ToObject(L, 1);
			// A null o passes this cast, and the failure surfaces on the next line as a
			// NullReferenceException. A non-null o of another type throws InvalidCastException
			// here. Both land in the catch below.
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Reading a field through a null obj is what turns a nil receiver in Lua into an
			// exception here.
			HedgehogTeam.EasyTouch.EasyTouch.GesturePriority ret = obj.gesturePriority;
			// Enums go through ToLua.Push rather than a raw Lua number push, so the enum-specific
			// overload decides how the value appears in Lua.
			ToLua.Push(L, ret);
			// Exactly one value was pushed, so 1 tells Lua how many results to take from the top
			// of the stack.
			return 1;
		}
		catch(Exception e)
		{
			// The exception, the object taken from slot 1 and a fixed message naming the field are
			// passed on together. The callback returns whatever toluaL_exception returns instead
			// of a result count.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gesturePriority on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_StationaryTolerance(IntPtr L)
	{
		object o = null;

		try
		{
			// Same receiver lookup as the getter above. Every instance getter in this class
			// depends on the object sitting in slot 1.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Single ret = obj.StationaryTolerance;
			// A float goes out as a plain Lua number. Lua numbers are double precision, so a value
			// such as 0.1f arrives widened as 0.100000001490116 rather than 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StationaryTolerance on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_longTapTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Single ret = obj.longTapTime;
			// Same float-to-number path as StationaryTolerance. A Lua comparison against a literal
			// like 0.3 can therefore fail by the widening error.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longTapTime on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_swipeTolerance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Single ret = obj.swipeTolerance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeTolerance on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_minPinchLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Single ret = obj.minPinchLength;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minPinchLength on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_minTwistAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// An angle stored as float takes the same lua_pushnumber path and carries no unit of
			// its own.
			System.Single ret = obj.minTwistAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minTwistAngle on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_doubleTapDetection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// The DoubleTapDetection enum is read and pushed the same way as gesturePriority.
			HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection ret = obj.doubleTapDetection;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doubleTapDetection on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_doubleTapTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Single ret = obj.doubleTapTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index doubleTapTime on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_alwaysSendSwipe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Booleans map directly to Lua true and false through lua_pushboolean. No conversion
			// to 0 or 1 takes place.
			System.Boolean ret = obj.alwaysSendSwipe;
			// One boolean is pushed, matching the return of 1 below.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index alwaysSendSwipe on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enable2FingersGesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enable2FingersGesture;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable2FingersGesture on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enableTwist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enableTwist;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableTwist on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enablePinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enablePinch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enablePinch on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enable2FingersSwipe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enable2FingersSwipe;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable2FingersSwipe on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_twoFingerPickMethod(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// TwoFingerPickMethod is another nested enum. Like the other enums here, it goes
			// through ToLua.Push.
			HedgehogTeam.EasyTouch.EasyTouch.TwoFingerPickMethod ret = obj.twoFingerPickMethod;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twoFingerPickMethod on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_touchCameras(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// The member is a List of ECamera. Reading it may yield null, and that null is pushed
			// like any other reference.
			System.Collections.Generic.List<HedgehogTeam.EasyTouch.ECamera> ret = obj.touchCameras;
			// Generic lists go through PushSealed, not the general Push. Changing the field's type
			// would require changing this call to match.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchCameras on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_autoSelect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.autoSelect;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoSelect on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_pickableLayers3D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// LayerMask is a Unity struct, so the value is read by copy from the component before
			// pushing.
			UnityEngine.LayerMask ret = obj.pickableLayers3D;
			// PushLayerMask is the dedicated routine for this struct. The 2D layers and nGUILayers
			// use the same call.
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickableLayers3D on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enable2D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Same boolean path. The read happens on every access from Lua, so Lua always sees the
			// component's current value.
			System.Boolean ret = obj.enable2D;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enable2D on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_pickableLayers2D(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Same LayerMask handling as pickableLayers3D.
			UnityEngine.LayerMask ret = obj.pickableLayers2D;
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickableLayers2D on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_autoUpdatePickedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.autoUpdatePickedObject;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoUpdatePickedObject on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_allowUIDetection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.allowUIDetection;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index allowUIDetection on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enableUIMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Like the other flags, this one is read-only through this getter. Writing it from Lua
			// depends on a separate setter.
			System.Boolean ret = obj.enableUIMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableUIMode on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_autoUpdatePickedUI(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.autoUpdatePickedUI;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoUpdatePickedUI on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enabledNGuiMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enabledNGuiMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enabledNGuiMode on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_nGUILayers(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// A third LayerMask member, pushed with the same dedicated routine.
			UnityEngine.LayerMask ret = obj.nGUILayers;
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nGUILayers on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_nGUICameras(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Unlike touchCameras, this list holds UnityEngine.Camera directly, yet it still goes
			// through PushSealed.
			System.Collections.Generic.List<UnityEngine.Camera> ret = obj.nGUICameras;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nGUICameras on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_enableSimulation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.enableSimulation;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableSimulation on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_twistKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// KeyCode is a Unity enum and takes the general Push path, as EasyTouch's own enums
			// do.
			UnityEngine.KeyCode ret = obj.twistKey;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twistKey on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_swipeKey(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Same KeyCode handling as twistKey.
			UnityEngine.KeyCode ret = obj.swipeKey;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeKey on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_showGuiInspector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.showGuiInspector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showGuiInspector on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_showSelectInspector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// This boolean and the other show-flags near it follow the plain pattern with no extra
			// logic.
			System.Boolean ret = obj.showSelectInspector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSelectInspector on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_showGestureInspector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.showGestureInspector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showGestureInspector on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_showTwoFingerInspector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.showTwoFingerInspector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showTwoFingerInspector on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_showSecondFingerInspector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			System.Boolean ret = obj.showSecondFingerInspector;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showSecondFingerInspector on a nil value");
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_secondFingerTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch obj = (HedgehogTeam.EasyTouch.EasyTouch)o;
			// Texture is a Unity object reference and goes through ToLua.Push. A field holding no
			// texture reaches Lua as whatever Push produces for null.
			UnityEngine.Texture ret = obj.secondFingerTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index secondFingerTexture on a nil value");
		}
	}
	/// <summary>
	/// This static getter differs from the instance getters: nothing is read from the stack, and no
	/// object is cast, so there is no receiver to pass on failure.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_instance(IntPtr L)
	{
		try
		{
			// The static instance field is pushed with the general Push overload.
			ToLua.Push(L, HedgehogTeam.EasyTouch.EasyTouch.instance);
			return 1;
		}
		catch(Exception e)
		{
			// With no receiver involved, the two-argument form of toluaL_exception is used, with
			// no object and no nil-index message.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_current(IntPtr L)
	{
		try
		{
			// current is pushed through PushObject rather than Push. The call should follow the
			// member's declared type if that type changes.
			ToLua.PushObject(L, HedgehogTeam.EasyTouch.EasyTouch.current);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// The event getters have no try/catch and never touch the stack argument or the EasyTouch
	/// component. They only push an EventObject built from a delegate type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_Cancel(IntPtr L)
	{
		// A new EventObject is created on every read, so two reads in Lua give two distinct
		// objects. Each one carries only the handler type TouchCancelHandler.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_Cancel2Fingers(IntPtr L)
	{
		// Same construction as On_Cancel, keyed to the two-finger cancel handler type.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchStart(IntPtr L)
	{
		// The handler type passed here must be the delegate type of the matching event. A mismatch
		// would pair the wrong type with this name.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchDown(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchUp(IntPtr L)
	{
		// Each touch-phase event (start, down, up) gets its own getter and its own handler type,
		// even though the code is identical apart from the type.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_SimpleTap(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_DoubleTap(IntPtr L)
	{
		// Double tap uses DoubleTapHandler. It has no relation to the doubleTapTime or
		// doubleTapDetection values read above, because nothing here consults the component.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_LongTapStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_LongTap(IntPtr L)
	{
		// The three long-tap phases use three separate handler types, so each pushed EventObject
		// identifies one phase.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_LongTapEnd(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_DragStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_Drag(IntPtr L)
	{
		// Same pattern for drag. Creating the EventObject cannot read a null receiver, which is
		// why no catch is needed.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_DragEnd(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_SwipeStart(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_Swipe(IntPtr L)
	{
		// The swipe events mirror the drag set, with one getter and one handler type per phase.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_SwipeEnd(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchStart2Fingers(IntPtr L)
	{
		// The two-finger variants follow the same shape with their own handler types.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchDown2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_TouchUp2Fingers(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler)));
		return 1;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static System.Int32 get_On_SimpleTap2Fingers(IntPtr L)
	{
		// This is the last event getter. Like the rest, it pushes one value and returns 1.
		ToLua.Push(L, new EventObject(typeof(HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler)));
		return 1;
	}
}

/*
 * Exposes the EasyTouch MonoBehaviour to Lua through the tolua LuaInterface bridge. Register runs
 * against a LuaState and builds the Lua class table. It binds each method name, each property's
 * getter and setter, and each handler entry to a static C# function. Each bound function shown
 * follows the same protocol: check the arguments on the Lua stack by position, call the matching
 * EasyTouch static method, push the result and return the number of values pushed. A C# exception
 * thrown during a call is caught and becomes a Lua error, so it reaches the calling script as an
 * ordinary Lua error.
 */
using System;
using LuaInterface;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Run this once per LuaState, before any script touches EasyTouch. Every RegFunction and
	/// RegVar is attached to the class opened by BeginClass, so any new member has to be registered
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The second type is the base class, so the Lua class for EasyTouch is set up as derived
		// from the MonoBehaviour registration rather than standing alone.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.EasyTouch), typeof(UnityEngine.MonoBehaviour));
		// The string in each pair is the exact name Lua code must use. The lookup matches this
		// string, not the C# method name, so a script has to call GetUIComptability or
		// GetlongTapTime exactly as they are spelled here.
		L.RegFunction("IsFingerOverUIElement", IsFingerOverUIElement);
		L.RegFunction("GetCurrentPickedUIElement", GetCurrentPickedUIElement);
		L.RegFunction("GetCurrentPickedObject", GetCurrentPickedObject);
		L.RegFunction("GetGameObjectAt", GetGameObjectAt);
		L.RegFunction("GetTouchCount", GetTouchCount);
		L.RegFunction("ResetTouch", ResetTouch);
		L.RegFunction("SetEnabled", SetEnabled);
		L.RegFunction("GetEnabled", GetEnabled);
		L.RegFunction("SetEnableUIDetection", SetEnableUIDetection);
		L.RegFunction("GetEnableUIDetection", GetEnableUIDetection);
		L.RegFunction("SetUICompatibily", SetUICompatibily);
		L.RegFunction("GetUIComptability", GetUIComptability);
		L.RegFunction("SetAutoUpdateUI", SetAutoUpdateUI);
		L.RegFunction("GetAutoUpdateUI", GetAutoUpdateUI);
		L.RegFunction("SetNGUICompatibility", SetNGUICompatibility);
		L.RegFunction("GetNGUICompatibility", GetNGUICompatibility);
		L.RegFunction("SetEnableAutoSelect", SetEnableAutoSelect);
		L.RegFunction("GetEnableAutoSelect", GetEnableAutoSelect);
		L.RegFunction("SetAutoUpdatePickedObject", SetAutoUpdatePickedObject);
		L.RegFunction("GetAutoUpdatePickedObject", GetAutoUpdatePickedObject);
		L.RegFunction("Set3DPickableLayer", Set3DPickableLayer);
		L.RegFunction("Get3DPickableLayer", Get3DPickableLayer);
		L.RegFunction("AddCamera", AddCamera);
		L.RegFunction("RemoveCamera", RemoveCamera);
		L.RegFunction("GetCamera", GetCamera);
		L.RegFunction("SetEnable2DCollider", SetEnable2DCollider);
		L.RegFunction("GetEnable2DCollider", GetEnable2DCollider);
		L.RegFunction("Set2DPickableLayer", Set2DPickableLayer);
		L.RegFunction("Get2DPickableLayer", Get2DPickableLayer);
		L.RegFunction("SetGesturePriority", SetGesturePriority);
		L.RegFunction("GetGesturePriority", GetGesturePriority);
		L.RegFunction("SetStationaryTolerance", SetStationaryTolerance);
		L.RegFunction("GetStationaryTolerance", GetStationaryTolerance);
		L.RegFunction("SetLongTapTime", SetLongTapTime);
		L.RegFunction("GetlongTapTime", GetlongTapTime);
		L.RegFunction("SetDoubleTapTime", SetDoubleTapTime);
		L.RegFunction("GetDoubleTapTime", GetDoubleTapTime);
		L.RegFunction("SetDoubleTapMethod", SetDoubleTapMethod);
		L.RegFunction("GetDoubleTapMethod", GetDoubleTapMethod);
		L.RegFunction("SetSwipeTolerance", SetSwipeTolerance);
		L.RegFunction("GetSwipeTolerance", GetSwipeTolerance);
		L.RegFunction("SetEnable2FingersGesture", SetEnable2FingersGesture);
		L.RegFunction("GetEnable2FingersGesture", GetEnable2FingersGesture);
		L.RegFunction("SetTwoFingerPickMethod", SetTwoFingerPickMethod);
		L.RegFunction("GetTwoFingerPickMethod", GetTwoFingerPickMethod);
		L.RegFunction("SetEnablePinch", SetEnablePinch);
		L.RegFunction("GetEnablePinch", GetEnablePinch);
		L.RegFunction("SetMinPinchLength", SetMinPinchLength);
		L.RegFunction("GetMinPinchLength", GetMinPinchLength);
		L.RegFunction("SetEnableTwist", SetEnableTwist);
		L.RegFunction("GetEnableTwist", GetEnableTwist);
		L.RegFunction("SetMinTwistAngle", SetMinTwistAngle);
		L.RegFunction("GetMinTwistAngle", GetMinTwistAngle);
		L.RegFunction("GetSecondeFingerSimulation", GetSecondeFingerSimulation);
		L.RegFunction("SetSecondFingerSimulation", SetSecondFingerSimulation);
		L.RegFunction("ForceClearEvents", ForceClearEvents);
		// __eq and __tostring are Lua metamethods. They send == between two wrapped EasyTouch
		// values, and tostring() on one, to C# functions instead of Lua's default identity test
		// and default text.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar binds a Lua field name to a getter and a setter. Reading the field from Lua
		// calls the first function and assigning it calls the second.
		L.RegVar("enable", get_enable, set_enable);
		L.RegVar("enableRemote", get_enableRemote, set_enableRemote);
		L.RegVar("gesturePriority", get_gesturePriority, set_gesturePriority);
		L.RegVar("StationaryTolerance", get_StationaryTolerance, set_StationaryTolerance);
		L.RegVar("longTapTime", get_longTapTime, set_longTapTime);
		L.RegVar("swipeTolerance", get_swipeTolerance, set_swipeTolerance);
		L.RegVar("minPinchLength", get_minPinchLength, set_minPinchLength);
		L.RegVar("minTwistAngle", get_minTwistAngle, set_minTwistAngle);
		L.RegVar("doubleTapDetection", get_doubleTapDetection, set_doubleTapDetection);
		L.RegVar("doubleTapTime", get_doubleTapTime, set_doubleTapTime);
		L.RegVar("alwaysSendSwipe", get_alwaysSendSwipe, set_alwaysSendSwipe);
		L.RegVar("enable2FingersGesture", get_enable2FingersGesture, set_enable2FingersGesture);
		L.RegVar("enableTwist", get_enableTwist, set_enableTwist);
		L.RegVar("enablePinch", get_enablePinch, set_enablePinch);
		L.RegVar("enable2FingersSwipe", get_enable2FingersSwipe, set_enable2FingersSwipe);
		L.RegVar("twoFingerPickMethod", get_twoFingerPickMethod, set_twoFingerPickMethod);
		L.RegVar("touchCameras", get_touchCameras, set_touchCameras);
		L.RegVar("autoSelect", get_autoSelect, set_autoSelect);
		L.RegVar("pickableLayers3D", get_pickableLayers3D, set_pickableLayers3D);
		L.RegVar("enable2D", get_enable2D, set_enable2D);
		L.RegVar("pickableLayers2D", get_pickableLayers2D, set_pickableLayers2D);
		L.RegVar("autoUpdatePickedObject", get_autoUpdatePickedObject, set_autoUpdatePickedObject);
		L.RegVar("allowUIDetection", get_allowUIDetection, set_allowUIDetection);
		L.RegVar("enableUIMode", get_enableUIMode, set_enableUIMode);
		L.RegVar("autoUpdatePickedUI", get_autoUpdatePickedUI, set_autoUpdatePickedUI);
		L.RegVar("enabledNGuiMode", get_enabledNGuiMode, set_enabledNGuiMode);
		L.RegVar("nGUILayers", get_nGUILayers, set_nGUILayers);
		L.RegVar("nGUICameras", get_nGUICameras, set_nGUICameras);
		L.RegVar("enableSimulation", get_enableSimulation, set_enableSimulation);
		L.RegVar("twistKey", get_twistKey, set_twistKey);
		L.RegVar("swipeKey", get_swipeKey, set_swipeKey);
		L.RegVar("showGuiInspector", get_showGuiInspector, set_showGuiInspector);
		L.RegVar("showSelectInspector", get_showSelectInspector, set_showSelectInspector);
		L.RegVar("showGestureInspector", get_showGestureInspector, set_showGestureInspector);
		L.RegVar("showTwoFingerInspector", get_showTwoFingerInspector, set_showTwoFingerInspector);
		L.RegVar("showSecondFingerInspector", get_showSecondFingerInspector, set_showSecondFingerInspector);
		L.RegVar("secondFingerTexture", get_secondFingerTexture, set_secondFingerTexture);
		// instance and current get a null setter, so Lua has only a getter for them. Unlike the
		// settings above, they are exposed for reading only.
		L.RegVar("instance", get_instance, null);
		L.RegVar("current", get_current, null);
		// The On_ event fields are registered as read-write variables in the same way as the
		// settings, each with its own getter and setter pair.
		L.RegVar("On_Cancel", get_On_Cancel, set_On_Cancel);
		L.RegVar("On_Cancel2Fingers", get_On_Cancel2Fingers, set_On_Cancel2Fingers);
		L.RegVar("On_TouchStart", get_On_TouchStart, set_On_TouchStart);
		L.RegVar("On_TouchDown", get_On_TouchDown, set_On_TouchDown);
		L.RegVar("On_TouchUp", get_On_TouchUp, set_On_TouchUp);
		L.RegVar("On_SimpleTap", get_On_SimpleTap, set_On_SimpleTap);
		L.RegVar("On_DoubleTap", get_On_DoubleTap, set_On_DoubleTap);
		L.RegVar("On_LongTapStart", get_On_LongTapStart, set_On_LongTapStart);
		L.RegVar("On_LongTap", get_On_LongTap, set_On_LongTap);
		L.RegVar("On_LongTapEnd", get_On_LongTapEnd, set_On_LongTapEnd);
		L.RegVar("On_DragStart", get_On_DragStart, set_On_DragStart);
		L.RegVar("On_Drag", get_On_Drag, set_On_Drag);
		L.RegVar("On_DragEnd", get_On_DragEnd, set_On_DragEnd);
		L.RegVar("On_SwipeStart", get_On_SwipeStart, set_On_SwipeStart);
		L.RegVar("On_Swipe", get_On_Swipe, set_On_Swipe);
		L.RegVar("On_SwipeEnd", get_On_SwipeEnd, set_On_SwipeEnd);
		L.RegVar("On_TouchStart2Fingers", get_On_TouchStart2Fingers, set_On_TouchStart2Fingers);
		L.RegVar("On_TouchDown2Fingers", get_On_TouchDown2Fingers, set_On_TouchDown2Fingers);
		L.RegVar("On_TouchUp2Fingers", get_On_TouchUp2Fingers, set_On_TouchUp2Fingers);
		L.RegVar("On_SimpleTap2Fingers", get_On_SimpleTap2Fingers, set_On_SimpleTap2Fingers);
		L.RegVar("On_DoubleTap2Fingers", get_On_DoubleTap2Fingers, set_On_DoubleTap2Fingers);
		L.RegVar("On_LongTapStart2Fingers", get_On_LongTapStart2Fingers, set_On_LongTapStart2Fingers);
		L.RegVar("On_LongTap2Fingers", get_On_LongTap2Fingers, set_On_LongTap2Fingers);
		L.RegVar("On_LongTapEnd2Fingers", get_On_LongTapEnd2Fingers, set_On_LongTapEnd2Fingers);
		L.RegVar("On_Twist", get_On_Twist, set_On_Twist);
		L.RegVar("On_TwistEnd", get_On_TwistEnd, set_On_TwistEnd);
		L.RegVar("On_Pinch", get_On_Pinch, set_On_Pinch);
		L.RegVar("On_PinchIn", get_On_PinchIn, set_On_PinchIn);
		L.RegVar("On_PinchOut", get_On_PinchOut, set_On_PinchOut);
		L.RegVar("On_PinchEnd", get_On_PinchEnd, set_On_PinchEnd);
		L.RegVar("On_DragStart2Fingers", get_On_DragStart2Fingers, set_On_DragStart2Fingers);
		L.RegVar("On_Drag2Fingers", get_On_Drag2Fingers, set_On_Drag2Fingers);
		L.RegVar("On_DragEnd2Fingers", get_On_DragEnd2Fingers, set_On_DragEnd2Fingers);
		L.RegVar("On_SwipeStart2Fingers", get_On_SwipeStart2Fingers, set_On_SwipeStart2Fingers);
		L.RegVar("On_Swipe2Fingers", get_On_Swipe2Fingers, set_On_Swipe2Fingers);
		L.RegVar("On_SwipeEnd2Fingers", get_On_SwipeEnd2Fingers, set_On_SwipeEnd2Fingers);
		L.RegVar("On_EasyTouchIsReady", get_On_EasyTouchIsReady, set_On_EasyTouchIsReady);
		L.RegVar("On_OverUIElement", get_On_OverUIElement, set_On_OverUIElement);
		L.RegVar("On_UIElementTouchUp", get_On_UIElementTouchUp, set_On_UIElementTouchUp);
		// These entries appear in Lua under the short handler names. Each one is bound to a
		// function whose name carries the full namespace-qualified type name.
		L.RegFunction("UIElementTouchUpHandler", HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler);
		L.RegFunction("OverUIElementHandler", HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler);
		L.RegFunction("EasyTouchIsReadyHandler", HedgehogTeam_EasyTouch_EasyTouch_EasyTouchIsReadyHandler);
		L.RegFunction("SwipeEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeEnd2FingersHandler);
		L.RegFunction("Swipe2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Swipe2FingersHandler);
		L.RegFunction("SwipeStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeStart2FingersHandler);
		L.RegFunction("DragEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DragEnd2FingersHandler);
		L.RegFunction("Drag2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Drag2FingersHandler);
		L.RegFunction("DragStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DragStart2FingersHandler);
		L.RegFunction("PinchEndHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchEndHandler);
		L.RegFunction("PinchOutHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchOutHandler);
		L.RegFunction("PinchInHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchInHandler);
		L.RegFunction("PinchHandler", HedgehogTeam_EasyTouch_EasyTouch_PinchHandler);
		L.RegFunction("TwistEndHandler", HedgehogTeam_EasyTouch_EasyTouch_TwistEndHandler);
		L.RegFunction("TwistHandler", HedgehogTeam_EasyTouch_EasyTouch_TwistHandler);
		L.RegFunction("LongTapEnd2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapEnd2FingersHandler);
		L.RegFunction("LongTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTap2FingersHandler);
		L.RegFunction("LongTapStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapStart2FingersHandler);
		L.RegFunction("DoubleTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_DoubleTap2FingersHandler);
		L.RegFunction("SimpleTap2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_SimpleTap2FingersHandler);
		L.RegFunction("TouchUp2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchUp2FingersHandler);
		L.RegFunction("TouchDown2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchDown2FingersHandler);
		L.RegFunction("TouchStart2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchStart2FingersHandler);
		L.RegFunction("SwipeEndHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeEndHandler);
		L.RegFunction("SwipeHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeHandler);
		L.RegFunction("SwipeStartHandler", HedgehogTeam_EasyTouch_EasyTouch_SwipeStartHandler);
		L.RegFunction("DragEndHandler", HedgehogTeam_EasyTouch_EasyTouch_DragEndHandler);
		L.RegFunction("DragHandler", HedgehogTeam_EasyTouch_EasyTouch_DragHandler);
		L.RegFunction("DragStartHandler", HedgehogTeam_EasyTouch_EasyTouch_DragStartHandler);
		L.RegFunction("LongTapEndHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapEndHandler);
		L.RegFunction("LongTapHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapHandler);
		L.RegFunction("LongTapStartHandler", HedgehogTeam_EasyTouch_EasyTouch_LongTapStartHandler);
		L.RegFunction("DoubleTapHandler", HedgehogTeam_EasyTouch_EasyTouch_DoubleTapHandler);
		L.RegFunction("SimpleTapHandler", HedgehogTeam_EasyTouch_EasyTouch_SimpleTapHandler);
		L.RegFunction("TouchUpHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchUpHandler);
		L.RegFunction("TouchDownHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchDownHandler);
		L.RegFunction("TouchStartHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchStartHandler);
		L.RegFunction("Cancel2FingersHandler", HedgehogTeam_EasyTouch_EasyTouch_Cancel2FingersHandler);
		L.RegFunction("TouchCancelHandler", HedgehogTeam_EasyTouch_EasyTouch_TouchCancelHandler);
		// Closes the class table opened by BeginClass. Anything registered after this call is not
		// attached to EasyTouch.
		L.EndClass();
	}

    /// <summary>
    /// The attribute marks this static method as a LuaCSFunction callback that native Lua code
    /// calls into, which Unity's ahead-of-time builds need. This method takes one finger index and
    /// pushes the boolean that EasyTouch.IsFingerOverUIElement returns for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFingerOverUIElement(IntPtr L)
	{
		try
		{
            // Exactly one argument is accepted. Any other count raises a Lua error before any
            // conversion happens.
            ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber reads the argument as a double, and a non-number raises a Lua
			// error. The int cast truncates toward zero, so 1.9 becomes finger 1 and -1.5 becomes
			// -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = HedgehogTeam.EasyTouch.EasyTouch.IsFingerOverUIElement(arg0);
			LuaDLL.lua_pushboolean(L, o);
			// The return value tells Lua how many results are on the stack, here the single
			// boolean.
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the caught C# exception into a Lua error. Its result is
			// returned as this function's result count.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a finger index and a boolean and pushes the GameObject that
	/// EasyTouch.GetCurrentPickedUIElement returns for them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPickedUIElement(IntPtr L)
	{
		try
		{
            // Both arguments are required. A call with one argument or three raises a Lua error.
            ToLua.CheckArgsCount(L, 2);
			// The same truncating conversion as in IsFingerOverUIElement applies, so 2.7 selects
			// finger 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// The second argument is checked as a Lua boolean, not coerced, so passing nil or a
			// number raises an error instead of being read as false.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.GameObject o = HedgehogTeam.EasyTouch.EasyTouch.GetCurrentPickedUIElement(arg0, arg1);
            // PushSealed pushes the returned GameObject as the call's one result.
            ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts any exception from the EasyTouch call or from the argument checks into a
			// Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Follows the same argument rules as GetCurrentPickedUIElement, a truncated finger index and a
	/// checked boolean, but forwards to EasyTouch.GetCurrentPickedObject and pushes the GameObject
	/// it returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPickedObject(IntPtr L)
	{
		try
		{
            // Both arguments must be present. Lua does not fill in a default for the boolean here,
            // unlike GetGameObjectAt.
            ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.GameObject o = HedgehogTeam.EasyTouch.EasyTouch.GetCurrentPickedObject(arg0, arg1);
            // Pushes the one GameObject result for Lua.
            ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Handles two call shapes by choosing a path from the argument count, which is why it does not
	/// call CheckArgsCount like the other methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectAt(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which at entry is the number
			// of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			// With one argument, a Lua call such as GetGameObjectAt(pos) runs the same as
			// GetGameObjectAt(pos, false): the boolean defaults to false.
			if (count == 1)
			{
				// ToVector2 reads stack index 1 as a UnityEngine.Vector2, the screen position to
				// look up.
				UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 1);
                UnityEngine.GameObject o = HedgehogTeam.EasyTouch.EasyTouch.GetGameObjectAt(arg0, false);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2)
			{
				// With two arguments the position is read the same way, and the second value must
				// be a Lua boolean, so GetGameObjectAt(pos, true) passes true through.
				UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 1);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
                UnityEngine.GameObject o = HedgehogTeam.EasyTouch.EasyTouch.GetGameObjectAt(arg0, arg1);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				// Any other count, whether zero or three and up, raises a Lua error that names the
				// method. luaL_throw's result is returned so the method still yields an int.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.EasyTouch.GetGameObjectAt");
			}
		}
		catch (Exception e)
		{
			// Converts exceptions from either call path into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes no arguments and pushes the value of EasyTouch.GetTouchCount as a Lua integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTouchCount(IntPtr L)
	{
		try
		{
            // Any argument at all raises a Lua error, so GetTouchCount(x) fails instead of
            // ignoring x.
            ToLua.CheckArgsCount(L, 0);
			int o = HedgehogTeam.EasyTouch.EasyTouch.GetTouchCount();
			// lua_pushinteger hands the count to Lua as an integer rather than a float, and the
			// method then reports one result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Converts any exception from GetTouchCount into a Lua error for the caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}

/*
 * Lua-callable setters that let scripts write to an EasyTouch instance and subscribe handlers to
 * its static gesture events. Two setters cover instance fields: each reads the target at stack
 * index 1 and the new value at index 2. Twenty setters cover static events: each ignores index 1
 * and expects an EventObject at index 2 whose op chooses between += and -= on the event. Every
 * setter returns 0 because it pushes no results. Any exception inside a setter is turned into a
 * Lua error by toluaL_exception, whose result the callback returns.
 */
using System;
using LuaInterface;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Writes the boolean at stack index 2 into the showSecondFingerInspector field of the
	/// EasyTouch object at index 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_showSecondFingerInspector(IntPtr L)
	{
		// Declared outside the try so the catch block can hand toluaL_exception whatever object
		// was read, including null when index 1 held nothing usable.
		object obj = null;
		try
		{
			// A reference-type cast of null succeeds, so a nil target does not fail here; it fails
			// at the field write below with a NullReferenceException, which the catch reports. A
			// non-EasyTouch object fails at the cast with an InvalidCastException instead.
			obj = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch easyTouch = (HedgehogTeam.EasyTouch.EasyTouch)obj;
			// The value is checked before any write, so a non-boolean argument aborts the call and
			// leaves the field as it was.
			bool showSecondFingerInspector = LuaDLL.luaL_checkboolean(L, 2);
			easyTouch.showSecondFingerInspector = showSecondFingerInspector;
			// Zero is the count of values pushed back to Lua; an assignment yields nothing.
			return 0;
		}
		catch (Exception e)
		{
			// The fallback message names the field, so an error from a nil target points at the
			// property Lua tried to set.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSecondFingerInspector on a nil value");
		}
	}

	/// <summary>
	/// Writes the Texture at stack index 2 into the secondFingerTexture field of the EasyTouch
	/// object at index 1, using the same null and cast handling as the boolean setter above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_secondFingerTexture(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.EasyTouch easyTouch = (HedgehogTeam.EasyTouch.EasyTouch)obj;
			// CheckObject validates that index 2 holds a UnityEngine.Texture before the cast. A
			// value of another type raises an error before the field is touched.
			UnityEngine.Texture secondFingerTexture = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			easyTouch.secondFingerTexture = secondFingerTexture;
			return 0;
		}
		catch (Exception e)
		{
			// obj is passed through so the error can describe the target object when one was read.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index secondFingerTexture on a nil value");
		}
	}

	/// <summary>
	/// Subscribes or unsubscribes a delegate on the static On_Cancel event. Index 1 is never read
	/// because the event belongs to the type, not an instance. The value must be an EventObject
	/// carrying an op and a func. A raw function, nil, or any other non-userdata value is rejected
	/// with the += / -= error text.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Cancel(IntPtr L)
	{
		try
		{
			// Stays null only on the rejecting branch, which returns before eventObject is used.
			EventObject eventObject = null;

			// lua_isuserdata returns nonzero for full and light userdata alike. The cast below is
			// what actually checks for an EventObject.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata that is not an EventObject throws InvalidCastException here, which the
				// catch converts to a Lua error.
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// Plain assignment such as setting the event to a Lua function lands here, because
				// only an EventObject wrapper can say whether to add or remove.
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Cancel' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// Only Add and Sub change the event. Any other op value falls through both branches
			// and the call returns 0 with no change.
			if (eventObject.op == EventOp.Add)
			{
				// func must already be a TouchCancelHandler delegate. A delegate of another type
				// throws InvalidCastException before the subscription happens. Adding the same
				// delegate twice subscribes it twice, so it runs twice per cancel.
				HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchCancelHandler)eventObject.func;
				// Removal matches by delegate equality. If no equal delegate is subscribed, the
				// event is left unchanged and no error is raised.
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			// No target object exists for a static event, so only the exception is passed.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove pattern as On_Cancel, applied to the static On_Cancel2Fingers event with
	/// Cancel2FingersHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Cancel2Fingers(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Cancel2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// Example: an EventObject with op Add and a Cancel2FingersHandler func takes the first
			// branch and appends that delegate to the invocation list. With op Sub, the second
			// branch removes it.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel2Fingers += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.Cancel2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Cancel2Fingers -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchStart event through an EventObject at stack
	/// index 2, rejecting any non-userdata value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchStart(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				// The cast to TouchStartHandler fixes the delegate type. A func built for a
				// different handler type fails here rather than at event raise time.
				HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchDown event. Argument 1 is ignored, as in the
	/// other event setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchDown(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler)eventObject.func;
				// Subscription changes the static event, so it applies across every EasyTouch
				// instance and persists until a matching Sub removes it.
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchDownHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchUp event using TouchUpHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchUp(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchUpHandler)eventObject.func;
				// To unsubscribe, Lua must supply a func equal to the one added earlier; a newly
				// created delegate for the same Lua function is only removed if it compares equal.
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_SimpleTap event using SimpleTapHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SimpleTap(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// The op is read once and compared against Add first, then Sub; the two branches are
			// exclusive.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SimpleTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_DoubleTap event using DoubleTapHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DoubleTap(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap -= ev;
			}

			// Returns 0 whether a delegate was added, removed, or the op matched neither branch.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_LongTapStart event using LongTapStartHandler
	/// delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapStart(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				// A null func casts without error and is combined as a no-op, leaving the
				// subscriber list unchanged.
				HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_LongTap event using LongTapHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTap(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTap' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// Same op dispatch as the other event setters; only the delegate type and the event
			// differ.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTap += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTap -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_LongTapEnd event using LongTapEndHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_LongTapEnd(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.LongTapEndHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			// Exceptions from the cast or from event accessors end up here and are reported to Lua
			// as errors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_DragStart event using DragStartHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragStart(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// Any non-userdata value at index 2 ends the call here without touching the event.
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragStart += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_Drag event using DragHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Drag(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Drag' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Drag += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragHandler)eventObject.func;
				// Removing an equal delegate that was added twice takes off only one of the two
				// subscriptions.
				HedgehogTeam.EasyTouch.EasyTouch.On_Drag -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_DragEnd event using DragEndHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_DragEnd(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// Add appends the delegate to On_DragEnd; Sub removes an equal one.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.DragEndHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_SwipeStart event using SwipeStartHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeStart(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				// If func holds a delegate of another handler type, the InvalidCastException skips
				// the += and the event keeps its previous subscribers.
				HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeStartHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_Swipe event using SwipeHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_Swipe(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Swipe' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// The EventObject carries both the operation and the delegate, so one setter serves
			// both += and -= from Lua.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Swipe += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Swipe -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_SwipeEnd event using SwipeEndHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SwipeEnd(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SwipeEndHandler)eventObject.func;
				// A Sub for a delegate that was never added leaves On_SwipeEnd unchanged.
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchStart2Fingers event using
	/// TouchStart2FingersHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchStart2Fingers(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// Delegate types are not interchangeable between the one-finger and two-finger events;
			// each cast names the exact handler type.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart2Fingers += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchStart2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart2Fingers -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchDown2Fingers event using
	/// TouchDown2FingersHandler delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchDown2Fingers(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown2Fingers += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchDown2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown2Fingers -= ev;
			}

			// The stack is left untouched on success, matching the 0 results reported.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_TouchUp2Fingers event using TouchUp2FingersHandler
	/// delegates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_TouchUp2Fingers(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// The error text names this event, so a bad assignment from Lua identifies which
				// event was misused.
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp2Fingers += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.TouchUp2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp2Fingers -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Manages subscriptions to the static On_SimpleTap2Fingers event using
	/// SimpleTap2FingersHandler delegates, following the same reject, cast, then add-or-remove
	/// order as every event setter above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_On_SimpleTap2Fingers(IntPtr L)
	{
		try
		{
			EventObject eventObject = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				eventObject = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// An Add followed by a Sub with equal delegates returns the event to its earlier
			// subscriber list.
			if (eventObject.op == EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers += ev;
			}
			else if (eventObject.op == EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler ev = (HedgehogTeam.EasyTouch.EasyTouch.SimpleTap2FingersHandler)eventObject.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SimpleTap2Fingers -= ev;
			}

			return 0;
		}
		catch (Exception e)
		{
			// As in the other event setters, no object is passed because the event is static.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

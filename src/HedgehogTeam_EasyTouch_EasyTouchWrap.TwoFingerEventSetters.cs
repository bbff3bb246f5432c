/*
 * Lets Lua scripts subscribe and unsubscribe handlers on the static two-finger, twist, pinch,
 * drag, swipe, readiness and UI-element events of HedgehogTeam.EasyTouch.EasyTouch, and builds two
 * of those handler delegate types from Lua functions. Each set_ method reads an EventObject from
 * Lua stack slot 2 and rejects any other value with a Lua error. It then adds or removes the
 * delegate in that object's func field, according to its op field. The two factory methods at the
 * end wrap a Lua function, optionally with a self table, in a UIElementTouchUpHandler or
 * OverUIElementHandler and push it back to Lua; those are the delegate types that
 * set_On_UIElementTouchUp and set_On_OverUIElement cast func to. None of the methods keep state of
 * their own: the only state they change is the static invocation lists of the EasyTouch events.
 * Every method catches C# exceptions and reports them as Lua errors before returning to native
 * code.
 */
using System;
using LuaInterface;

public partial class HedgehogTeam_EasyTouch_EasyTouchWrap
{
	/// <summary>
	/// Called from the Lua runtime as a C function, and the attribute lets ahead-of-time targets
	/// marshal it as a LuaCSFunction callback. The int it returns is the number of values pushed
	/// for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_DoubleTap2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			// Slot 2 must hold userdata. A bare function, nil or number there counts as a plain
			// assignment and is refused, matching the C# rule that an event outside its declaring
			// type only takes += and -=.
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				// If the userdata wraps some other object, this cast throws, and the catch below
				// turns that into a Lua error.
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				// On this path the event is left unchanged and the message goes to luaL_throw, so
				// Lua sees the misuse as an error.
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// op picks the direction. A value other than Add or Sub matches neither branch, so the
			// method returns 0 with no change.
			if(obj.op==EventOp.Add)
			{
				// func must be exactly a DoubleTap2FingersHandler, or the cast throws. Adding the
				// same delegate twice puts it in the invocation list twice, so it then runs twice
				// for each double tap.
				HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				// Removal goes by delegate equality. A delegate that is not subscribed leaves the
				// event unchanged, and each call removes only one matching entry, so a handler
				// added twice needs two removals.
				HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DoubleTap2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DoubleTap2Fingers -= ev;
			}
			// Nothing is pushed back to Lua after the subscription change, so the result count is
			// zero.
			return 0;
		}
		catch(Exception e)
		{
			// Turns any C# exception, such as a failed cast, into a Lua error so it does not
			// unwind into native code.
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Same protocol as set_On_DoubleTap2Fingers, applied to On_LongTapStart2Fingers with
	/// LongTapStart2FingersHandler as the required delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_LongTapStart2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				// The message names On_LongTapStart2Fingers, so the Lua error shows which event
				// was misused.
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTapStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapStart2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Adds or removes a LongTap2FingersHandler on On_LongTap2Fingers, as selected by the
	/// EventObject's op.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_LongTap2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTap2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				// A delegate built for On_LongTapStart2Fingers is not accepted here, because the
				// cast demands LongTap2FingersHandler even when the signatures match.
				HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTap2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTap2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTap2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Handles += and -= from Lua for On_LongTapEnd2Fingers. Unsubscribing needs a func equal to
	/// the one that was added.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_LongTapEnd2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.LongTapEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_LongTapEnd2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Subscribes or unsubscribes On_Twist, whose func must be a TwistHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_Twist(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Twist' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			// The Add and Sub branches each cast on their own, so a wrong delegate type fails in
			// either direction before the event is touched.
			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TwistHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.TwistHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Twist += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TwistHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.TwistHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Twist -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Same check-cast-apply sequence for On_TwistEnd, using TwistEndHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_TwistEnd(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_TwistEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TwistEnd += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.TwistEndHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_TwistEnd -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies an EventObject to On_Pinch, with PinchHandler as the required delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_Pinch(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Pinch' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Pinch += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Pinch -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// On_PinchIn has its own handler type, separate from On_Pinch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_PinchIn(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchIn' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				// A PinchHandler made for On_Pinch is rejected by this cast, which requires
				// PinchInHandler, and the resulting exception becomes a Lua error.
				HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchIn += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchInHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchIn -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Handles On_PinchOut, with PinchOutHandler as the only accepted func type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_PinchOut(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchOut' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchOut += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchOutHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchOut -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Handles On_PinchEnd. Removing a handler that was never added is a silent no-op, not an
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_PinchEnd(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_PinchEnd' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchEnd += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.PinchEndHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_PinchEnd -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_DragStart2Fingers, using DragStart2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_DragStart2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragStart2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DragStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragStart2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_Drag2Fingers, using Drag2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_Drag2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Drag2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Drag2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.Drag2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Drag2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_DragEnd2Fingers, using DragEnd2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_DragEnd2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.DragEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_DragEnd2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_SwipeStart2Fingers, using SwipeStart2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_SwipeStart2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.SwipeStart2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeStart2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_Swipe2Fingers, using Swipe2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_Swipe2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_Swipe2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Swipe2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.Swipe2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_Swipe2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Applies += or -= from Lua to On_SwipeEnd2Fingers, using SwipeEnd2FingersHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_SwipeEnd2Fingers(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd2Fingers' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd2Fingers += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.SwipeEnd2FingersHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_SwipeEnd2Fingers -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Subscribes or unsubscribes On_EasyTouchIsReady, whose func must be an
	/// EasyTouchIsReadyHandler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_EasyTouchIsReady(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_EasyTouchIsReady' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_EasyTouchIsReady += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.EasyTouchIsReadyHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_EasyTouchIsReady -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Handles On_OverUIElement. An OverUIElementHandler of the kind built by
	/// HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler below is what the cast here accepts.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_OverUIElement(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_OverUIElement' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				// The event holds the delegate itself, so it stays subscribed until a matching Sub
				// arrives.
				HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_OverUIElement += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_OverUIElement -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Handles On_UIElementTouchUp. An UIElementTouchUpHandler of the kind built by
	/// HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler below matches the cast here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_On_UIElementTouchUp(IntPtr L)
	{
		try
		{
			EventObject obj = null;
			if(LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				obj=(EventObject)ToLua.ToObject(L,2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'HedgehogTeam.EasyTouch.EasyTouch.On_UIElementTouchUp' can only appear on the left hand side of += or -= when used outside of the type 'HedgehogTeam.EasyTouch.EasyTouch'");
			}

			if(obj.op==EventOp.Add)
			{
				HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_UIElementTouchUp += ev;
			}
			else if(obj.op==EventOp.Sub)
			{
				HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler ev=(HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler)obj.func;
				HedgehogTeam.EasyTouch.EasyTouch.On_UIElementTouchUp -= ev;
			}
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L,e);
		}
	}

	/// <summary>
	/// Builds an UIElementTouchUpHandler from Lua arguments and pushes it as the single result.
	/// Slot 1 must be a Lua function, and an optional slot 2 table is bound as its self.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_UIElementTouchUpHandler(IntPtr L)
	{
		try
		{
			// The argument count picks the overload. For example, calling with (fn) gives 1 and
			// creates an unbound delegate, while (fn, tbl) gives 2 and binds tbl.
			int count = LuaDLL.lua_gettop(L);
			// Checked before the count test, so a non-function first argument is rejected even
			// when no table follows.
			LuaFunction func = ToLua.CheckLuaFunction(L,1);

			if(count==1)
			{
				var d = DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				// Any count other than 1 reaches this branch. With three or more arguments, slots
				// beyond 2 are ignored, but slot 2 must still be a table.
				LuaTable self=ToLua.CheckLuaTable(L,2);
				var d = DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.UIElementTouchUpHandler>.Create(func,self);
				ToLua.Push(L, d);
			}
			// Exactly one value, the new delegate, was pushed in either branch.
			return 1;
		}
		catch(Exception e)
		{
			// A failed argument check or delegate creation comes back to Lua as an error, not a
			// delegate.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same construction as the UIElementTouchUpHandler factory above, producing an
	/// OverUIElementHandler that set_On_OverUIElement can accept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HedgehogTeam_EasyTouch_EasyTouch_OverUIElementHandler(IntPtr L)
	{
		try
		{
			// A count of 1 creates a delegate without self. Any larger count binds slot 2 as the
			// self table.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L,1);

			if(count==1)
			{
				var d = DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>.Create(func);
				ToLua.Push(L, d);
			}
			else
			{
				LuaTable self=ToLua.CheckLuaTable(L,2);
				var d = DelegateTraits<HedgehogTeam.EasyTouch.EasyTouch.OverUIElementHandler>.Create(func,self);
				ToLua.Push(L, d);
			}
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

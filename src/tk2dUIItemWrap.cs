/*
 * Exposes tk2dUIItem to Lua scripts through ToLua. Register builds a Lua class whose functions and
 * properties forward to the static callbacks below. Each callback reads its arguments from the Lua
 * stack, with the item itself at index 1, calls the matching C# member, pushes any result and
 * returns how many values it pushed. Event properties work in two steps: the getter hands Lua an
 * empty EventObject tagged with a delegate type, and the setter receives an EventObject carrying
 * an Add or Sub operation plus a delegate. Exceptions are turned into Lua errors so they do not
 * cross the native boundary.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and keeps no state of its own, so every callback works solely from the
/// Lua stack it is given.
/// </summary>
public class tk2dUIItemWrap
{
	/// <summary>
	/// Must run on an open LuaState before any script touches tk2dUIItem. BeginClass and EndClass
	/// bracket the registrations, so every RegFunction and RegVar call has to stay between them.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming MonoBehaviour as the base type lets members not registered below be resolved
		// through the base class, so inherited members need no entries here.
		L.BeginClass(typeof(tk2dUIItem), typeof(UnityEngine.MonoBehaviour));
		// The string is the key Lua code uses. The pairing with a callback is made by the delegate
		// passed, so renaming a key changes the script-facing name without touching the C# member.
		L.RegFunction("UpdateParent", UpdateParent);
		L.RegFunction("ManuallySetParent", ManuallySetParent);
		L.RegFunction("RemoveParent", RemoveParent);
		L.RegFunction("Press", Press);
		L.RegFunction("UpdateTouch", UpdateTouch);
		L.RegFunction("Release", Release);
		L.RegFunction("CurrentOverUIItem", CurrentOverUIItem);
		L.RegFunction("CheckIsUIItemChildOfMe", CheckIsUIItemChildOfMe);
		L.RegFunction("Exit", Exit);
		L.RegFunction("HoverOver", HoverOver);
		L.RegFunction("HoverOut", HoverOut);
		L.RegFunction("SimulateClick", SimulateClick);
		L.RegFunction("InternalSetIsChildOfAnotherUIItem", InternalSetIsChildOfAnotherUIItem);
		L.RegFunction("InternalGetIsChildOfAnotherUIItem", InternalGetIsChildOfAnotherUIItem);
		// __eq and __tostring are Lua metamethod names, so == between two item userdata and
		// tostring() on an item run these callbacks rather than named members.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, and Lua reads and writes of the named field go
		// through them.
		L.RegVar("sendMessageTarget", get_sendMessageTarget, set_sendMessageTarget);
		L.RegVar("SendMessageOnDownMethodName", get_SendMessageOnDownMethodName, set_SendMessageOnDownMethodName);
		L.RegVar("SendMessageOnUpMethodName", get_SendMessageOnUpMethodName, set_SendMessageOnUpMethodName);
		L.RegVar("SendMessageOnClickMethodName", get_SendMessageOnClickMethodName, set_SendMessageOnClickMethodName);
		L.RegVar("SendMessageOnReleaseMethodName", get_SendMessageOnReleaseMethodName, set_SendMessageOnReleaseMethodName);
		L.RegVar("registerPressFromChildren", get_registerPressFromChildren, set_registerPressFromChildren);
		L.RegVar("isHoverEnabled", get_isHoverEnabled, set_isHoverEnabled);
		L.RegVar("editorExtraBounds", get_editorExtraBounds, set_editorExtraBounds);
		L.RegVar("editorIgnoreBounds", get_editorIgnoreBounds, set_editorIgnoreBounds);
		// A null setter makes IsPressed, and likewise Touch and ParentUIItem, read-only from Lua:
		// there is no callback to run on assignment.
		L.RegVar("IsPressed", get_IsPressed, null);
		L.RegVar("Touch", get_Touch, null);
		L.RegVar("ParentUIItem", get_ParentUIItem, null);
		// The twelve event entries follow one pattern. The six without the UIItem suffix carry
		// System.Action, and the six with it carry System.Action<tk2dUIItem>.
		L.RegVar("OnDown", get_OnDown, set_OnDown);
		L.RegVar("OnUp", get_OnUp, set_OnUp);
		L.RegVar("OnClick", get_OnClick, set_OnClick);
		L.RegVar("OnRelease", get_OnRelease, set_OnRelease);
		L.RegVar("OnHoverOver", get_OnHoverOver, set_OnHoverOver);
		L.RegVar("OnHoverOut", get_OnHoverOut, set_OnHoverOut);
		L.RegVar("OnDownUIItem", get_OnDownUIItem, set_OnDownUIItem);
		L.RegVar("OnUpUIItem", get_OnUpUIItem, set_OnUpUIItem);
		L.RegVar("OnClickUIItem", get_OnClickUIItem, set_OnClickUIItem);
		L.RegVar("OnReleaseUIItem", get_OnReleaseUIItem, set_OnReleaseUIItem);
		L.RegVar("OnHoverOverUIItem", get_OnHoverOverUIItem, set_OnHoverOverUIItem);
		L.RegVar("OnHoverOutUIItem", get_OnHoverOutUIItem, set_OnHoverOutUIItem);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled builds require. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateParent(IntPtr L)
	{
		// The try keeps managed exceptions from unwinding through the native Lua call frame, and
		// the catch reports them as Lua errors instead.
		try
		{
			// Exactly one stack value is allowed, the item itself, which a colon call such as
			// item:UpdateParent() supplies.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error for a value that is not a tk2dUIItem instead of
			// returning it, so the cast cannot fail on a wrong type.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			obj.UpdateParent();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch(Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ManuallySetParent(IntPtr L)
	{
		try
		{
			// Two values are expected: the item at index 1 and the tk2dUIItem to become its parent
			// at index 2.
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem arg0 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			obj.ManuallySetParent(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveParent(IntPtr L)
	{
		try
		{
			// Only the item itself is on the stack, as with UpdateParent.
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			obj.RemoveParent();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Press(IntPtr L)
	{
		try
		{
			// Press has two C# overloads, so instead of CheckArgsCount the wrapper reads the stack
			// height and chooses an overload by it.
			int count = LuaDLL.lua_gettop(L);

			// Two values, the item and a touch, select Press(touch). For example,
			// item:Press(touch) gives count 2.
			if (count == 2)
			{
				tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
				// StackTraits<tk2dUITouch>.Check reads and checks the touch through ToLua's reader
				// for that type, not through CheckObject.
				tk2dUITouch arg0 = StackTraits<tk2dUITouch>.Check(L, 2);
				bool o = obj.Press(arg0);
				// The bool from Press is pushed and 1 is returned, so Lua receives exactly that
				// one value.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// Three values add a tk2dUIItem at index 3, which becomes the second argument of
				// the two-parameter overload.
				tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
				tk2dUITouch arg0 = StackTraits<tk2dUITouch>.Check(L, 2);
				tk2dUIItem arg1 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 3);
				bool o = obj.Press(arg0,arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count, such as 1 or 4, matches neither overload and raises a Lua error
				// that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: tk2dUIItem.Press");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTouch(IntPtr L)
	{
		try
		{
			// Takes the item plus one touch, read the same way as in Press.
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUITouch arg0 = StackTraits<tk2dUITouch>.Check(L, 2);
			obj.UpdateTouch(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Release(IntPtr L)
	{
		try
		{
			// Release takes nothing besides the item, and any extra value fails the count check.
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			obj.Release();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CurrentOverUIItem(IntPtr L)
	{
		try
		{
			// Takes the item at 1 and another tk2dUIItem at 2. Nothing is pushed back.
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem arg0 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			obj.CurrentOverUIItem(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckIsUIItemChildOfMe(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem arg0 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			// The bool answer is the single value returned to Lua.
			bool o = obj.CheckIsUIItemChildOfMe(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exit(IntPtr L)
	{
		try
		{
			// Exit, like Release, takes only the item.
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			obj.Exit();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HoverOver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem arg0 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			// Unlike HoverOut below, HoverOver returns a bool, so this wrapper pushes it and
			// reports one result.
			bool o = obj.HoverOver(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HoverOut(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			tk2dUIItem arg0 = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 2);
			// HoverOut gives no value back, so the result count is 0.
			obj.HoverOut(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimulateClick(IntPtr L)
	{
		try
		{
			// SimulateClick needs only the item. It is invoked from Lua like any other method,
			// with no touch argument.
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			obj.SimulateClick();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InternalSetIsChildOfAnotherUIItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			// luaL_checkboolean requires an actual Lua boolean at index 2. Any other type raises
			// an error instead of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.InternalSetIsChildOfAnotherUIItem(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InternalGetIsChildOfAnotherUIItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject<tk2dUIItem>(L, 1);
			// Reads back the flag that the setter above writes, and returns it as one boolean.
			bool o = obj.InternalGetIsChildOfAnotherUIItem();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua passes both operands of == to __eq, so exactly two values are expected.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A non-Unity object on either side makes the cast throw,
			// and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so equality follows Unity's rules,
			// under which a destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sendMessageTarget(IntPtr L)
	{
		// o is declared outside the try so the catch can pass toluaL_exception the object that was
		// being indexed.
		object o = null;

		try
		{
			// Getters fetch the item with ToObject and a plain cast rather than CheckObject. A
			// wrong type throws InvalidCastException, and a nil item yields a null obj whose
			// member access throws.
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			UnityEngine.GameObject ret = obj.sendMessageTarget;
			// GameObject is a sealed type, so PushSealed can push it without looking up a more
			// derived runtime type.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message covers the case where o is null, so a nil receiver is reported as an
			// attempt to index nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sendMessageTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendMessageOnDownMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			string ret = obj.SendMessageOnDownMethodName;
			// The method name goes to Lua as a string, as one result.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnDownMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendMessageOnUpMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Same pattern as the Down name: the item from index 1, one string back.
			string ret = obj.SendMessageOnUpMethodName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnUpMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendMessageOnClickMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Reads the click method name the same way as the Down and Up getters.
			string ret = obj.SendMessageOnClickMethodName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnClickMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendMessageOnReleaseMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// The release name follows the same pattern, with the same nil-receiver message.
			string ret = obj.SendMessageOnReleaseMethodName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnReleaseMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_registerPressFromChildren(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// The flag is pushed as a Lua boolean.
			bool ret = obj.registerPressFromChildren;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index registerPressFromChildren on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHoverEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Same pattern as registerPressFromChildren: one boolean result.
			bool ret = obj.isHoverEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isHoverEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_editorExtraBounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			UnityEngine.Transform[] ret = obj.editorExtraBounds;
			// ToLua.Push hands the Transform array to Lua as one value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index editorExtraBounds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_editorIgnoreBounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			UnityEngine.Transform[] ret = obj.editorIgnoreBounds;
			// Mirrors editorExtraBounds for the second Transform array.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index editorIgnoreBounds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPressed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// This flag is read-only from Lua because no setter was registered.
			bool ret = obj.IsPressed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPressed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Touch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			tk2dUITouch ret = obj.Touch;
			// Touch is pushed with PushValue, which matches how StackTraits reads tk2dUITouch in
			// Press and UpdateTouch.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Touch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParentUIItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			tk2dUIItem ret = obj.ParentUIItem;
			// The parent item goes back through ToLua.Push as a single result.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ParentUIItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDown(IntPtr L)
	{
		// Returns a new EventObject tagged with System.Action, not the handlers subscribed to
		// OnDown, so Lua cannot read or invoke the current handlers. The object is only the
		// starting point for combining with a handler before assigning back, which set_OnDown then
		// applies.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnUp(IntPtr L)
	{
		// Each read creates a fresh tag object, so two reads never return the same instance.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClick(IntPtr L)
	{
		// Same tag for OnClick: a System.Action EventObject with no handlers attached.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnRelease(IntPtr L)
	{
		// The OnRelease getter likewise exposes no subscribers.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHoverOver(IntPtr L)
	{
		// This is the hover-over counterpart, with the same System.Action tag.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHoverOut(IntPtr L)
	{
		// The hover-out getter also pushes only a type tag.
		ToLua.Push(L, new EventObject(typeof(System.Action)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDownUIItem(IntPtr L)
	{
		// The UIItem-suffixed events are tagged with System.Action<tk2dUIItem>, the type the
		// matching setter later casts the function to.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnUpUIItem(IntPtr L)
	{
		// Same shape as OnDownUIItem, for the up event.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClickUIItem(IntPtr L)
	{
		// Tagged with the one-parameter delegate type, so handlers receive a tk2dUIItem.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnReleaseUIItem(IntPtr L)
	{
		// The release variant that passes the item.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHoverOverUIItem(IntPtr L)
	{
		// Hover-over variant with the item parameter.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnHoverOutUIItem(IntPtr L)
	{
		// The last of the item-carrying event getters, same pattern.
		ToLua.Push(L, new EventObject(typeof(System.Action<tk2dUIItem>)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sendMessageTarget(IntPtr L)
	{
		object o = null;

		try
		{
			// Property setters take the item the same way as getters, with ToObject and a plain
			// cast.
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// The new target at index 2 is checked against GameObject before the field changes, so
			// a failed check leaves the old target in place.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.sendMessageTarget = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sendMessageTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SendMessageOnDownMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// CheckString reads the new name from index 2, and the assignment happens only after
			// that read succeeds.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendMessageOnDownMethodName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnDownMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SendMessageOnUpMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Same as the Down name setter: the checked string replaces the Up method name.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendMessageOnUpMethodName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnUpMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SendMessageOnClickMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Replaces the click method name with the checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendMessageOnClickMethodName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnClickMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SendMessageOnReleaseMethodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Replaces the release method name with the checked string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SendMessageOnReleaseMethodName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SendMessageOnReleaseMethodName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_registerPressFromChildren(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// A strict boolean is required here too, as in InternalSetIsChildOfAnotherUIItem.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.registerPressFromChildren = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index registerPressFromChildren on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHoverEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Toggles hover handling from Lua, again accepting only a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isHoverEnabled = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isHoverEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_editorExtraBounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// CheckObjectArray converts the value at index 2 into a Transform[] that replaces the
			// field whole. Elements are not merged with the old array.
			UnityEngine.Transform[] arg0 = ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.editorExtraBounds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index editorExtraBounds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_editorIgnoreBounds(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			tk2dUIItem obj = (tk2dUIItem)o;
			// Same replacement rule for the ignore-bounds array.
			UnityEngine.Transform[] arg0 = ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.editorIgnoreBounds = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index editorIgnoreBounds on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDown(IntPtr L)
	{
		try
		{
			// Event setters, unlike property setters, validate the item with CheckObject.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			// Only userdata is accepted on the right-hand side. A plain Lua function or nil is
			// rejected with the message below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// The userdata is treated as an EventObject. Any other userdata makes this cast
				// throw, and the catch reports it.
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnDown' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			// EventOp.Add subscribes the carried delegate and EventOp.Sub removes it. Any other op
			// leaves the event untouched and still returns 0.
			if (arg0.op == EventOp.Add)
			{
				// The cast throws if the EventObject carries a delegate of another type, such as
				// an Action<tk2dUIItem>.
				System.Action o = (System.Action)arg0.func;
				obj.OnDown += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnDown -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			// Errors here carry no object or message, unlike the property accessors.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnUp(IntPtr L)
	{
		try
		{
			// Same flow as set_OnDown, applied to OnUp.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnUp' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			// Add subscribes and Sub unsubscribes; any other op is ignored.
			if (arg0.op == EventOp.Add)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnUp += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnUp -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClick(IntPtr L)
	{
		try
		{
			// The item must be a real tk2dUIItem, or CheckObject raises an error before anything
			// is subscribed.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnClick' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			// The op carried by the EventObject decides between += and -= on OnClick.
			if (arg0.op == EventOp.Add)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnClick += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnClick -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnRelease(IntPtr L)
	{
		try
		{
			// Same pattern for OnRelease: userdata check, then the op decides subscribe or remove.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnRelease' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnRelease += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnRelease -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHoverOver(IntPtr L)
	{
		try
		{
			// The hover-over setter repeats the OnDown flow with a System.Action delegate.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOver' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnHoverOver += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnHoverOver -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHoverOut(IntPtr L)
	{
		try
		{
			// The hover-out setter follows the same flow.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOut' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnHoverOut += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action o = (System.Action)arg0.func;
				obj.OnHoverOut -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDownUIItem(IntPtr L)
	{
		try
		{
			// The UIItem-suffixed setters repeat the flow above with a different delegate type.
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnDownUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// OnDownUIItem handlers take the item as a parameter, so func must be a
				// System.Action<tk2dUIItem>. A parameterless Action fails this cast and surfaces
				// as a Lua error.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnDownUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnDownUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnUpUIItem(IntPtr L)
	{
		try
		{
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnUpUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// Subscribes a one-parameter handler to OnUpUIItem.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnUpUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnUpUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnClickUIItem(IntPtr L)
	{
		try
		{
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnClickUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The click handler is cast to the item-carrying delegate before it is added.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnClickUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnClickUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnReleaseUIItem(IntPtr L)
	{
		try
		{
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnReleaseUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// Adds the release handler typed with the item parameter.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnReleaseUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnReleaseUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHoverOverUIItem(IntPtr L)
	{
		try
		{
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOverUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// Hover-over handlers with the item parameter are added here.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnHoverOverUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnHoverOverUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnHoverOutUIItem(IntPtr L)
	{
		try
		{
			tk2dUIItem obj = (tk2dUIItem)ToLua.CheckObject(L, 1, typeof(tk2dUIItem));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'tk2dUIItem.OnHoverOutUIItem' can only appear on the left hand side of += or -= when used outside of the type 'tk2dUIItem'");
			}

			if (arg0.op == EventOp.Add)
			{
				// The final event setter: an Add op subscribes to OnHoverOutUIItem.
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				obj.OnHoverOutUIItem += o;
			}
			else if (arg0.op == EventOp.Sub)
			{
				System.Action<tk2dUIItem> o = (System.Action<tk2dUIItem>)arg0.func;
				// A Sub op removes the handler from OnHoverOutUIItem.
				obj.OnHoverOutUIItem -= o;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

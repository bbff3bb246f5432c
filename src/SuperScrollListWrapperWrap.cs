/*
 * Exposes SuperScrollListWrapper to Lua through the tolua binding layer. Register declares the
 * class to Lua, with MonoBehaviour as its base, and binds each Lua-visible name to a static
 * function that receives the raw Lua state. Each bound function reads its arguments off the Lua
 * stack, checks their count and types, calls the matching C# member, pushes any result and returns
 * how many values it pushed. Any C# exception is caught and passed to LuaDLL.toluaL_exception, so
 * it surfaces as a Lua error and does not cross the native boundary. The last two functions build
 * C# delegates from a Lua function and an optional self table, for the callback fields.
 */
using System;
using LuaInterface;

public class SuperScrollListWrapperWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, which scope them
	/// to this class. Passing null as the setter for ScrollView, Panel, Grid and LineCapacity makes
	/// those members read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SuperScrollListWrapper), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Clear", Clear);
		L.RegFunction("SpawnNewList", SpawnNewList);
		L.RegFunction("SetProgress", SetProgress);
		L.RegFunction("SetRefreshCallback", SetRefreshCallback);
		L.RegFunction("SetClickCallback", SetClickCallback);
		L.RegFunction("RefreshAllItems", RefreshAllItems);
		L.RegFunction("RefreshSpecifiedItem", RefreshSpecifiedItem);
		L.RegFunction("Resize", Resize);
		// Lua's == on two wrapped objects is routed to op_Equality, and tostring uses the generic
		// ToLua.op_ToString.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onItemRefresh", get_onItemRefresh, set_onItemRefresh);
		L.RegVar("onItemClick", get_onItemClick, set_onItemClick);
		L.RegVar("onLastLine", get_onLastLine, set_onLastLine);
		L.RegVar("ScrollView", get_ScrollView, null);
		L.RegVar("Panel", get_Panel, null);
		L.RegVar("Grid", get_Grid, null);
		L.RegVar("LineCapacity", get_LineCapacity, null);
		// These register the delegate-constructor functions under the delegate type names, so Lua
		// can build OnItemRefresh and OnLastLine delegates explicitly.
		L.RegFunction("OnItemRefresh", SuperScrollListWrapper_OnItemRefresh);
		L.RegFunction("OnLastLine", SuperScrollListWrapper_OnLastLine);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method back under
	/// ahead-of-time compilation. The returned int is the number of values left on the Lua stack as
	/// results, which is none here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Index 1 is the receiver passed by a colon call such as list:Clear(), so a count of 1
			// means no further arguments. Any other count raises an error.
			ToLua.CheckArgsCount(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SpawnNewList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			// luaL_checknumber yields a double, and the int cast truncates toward zero, so 3.7
			// becomes 3. The float at index 4 keeps its fractional part.
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SpawnNewList(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetProgress(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRefreshCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			// The Lua value at index 2 is converted into an OnItemRefresh delegate before it is
			// handed to the list.
			SuperScrollListWrapper.OnItemRefresh arg0 = (SuperScrollListWrapper.OnItemRefresh)ToLua.CheckDelegate<SuperScrollListWrapper.OnItemRefresh>(L, 2);
			obj.SetRefreshCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClickCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			// The click callback uses the same OnItemRefresh delegate type as the refresh
			// callback, so both kinds of handler share one signature.
			SuperScrollListWrapper.OnItemRefresh arg0 = (SuperScrollListWrapper.OnItemRefresh)ToLua.CheckDelegate<SuperScrollListWrapper.OnItemRefresh>(L, 2);
			obj.SetClickCallback(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshAllItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			obj.RefreshAllItems();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshSpecifiedItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			// The index is truncated like the other integer arguments, so 2.9 is passed as 2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshSpecifiedItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)ToLua.CheckObject<SuperScrollListWrapper>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Resize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here. The casts to UnityEngine.Object make Unity's
			// overloaded == apply, so a destroyed object compares equal to nil. A non-Unity
			// argument fails the cast, and the catch reports that error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onItemRefresh(IntPtr L)
	{
		// o is declared outside the try so the catch can pass the receiver to toluaL_exception.
		// Together with the message, this lets the error report an access on a nil value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast is unchecked. A nil receiver makes the field read throw
			// NullReferenceException, which the catch turns into the message below.
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			SuperScrollListWrapper.OnItemRefresh ret = obj.onItemRefresh;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onItemRefresh on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onItemClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			SuperScrollListWrapper.OnItemRefresh ret = obj.onItemClick;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onItemClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLastLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			SuperScrollListWrapper.OnLastLine ret = obj.onLastLine;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLastLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScrollView(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			UIScrollView ret = obj.ScrollView;
			// The component is pushed with PushSealed, while the Grid getter uses PushObject.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollView on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Panel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			UIPanel ret = obj.Panel;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Panel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Grid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			SuperScrollListWrapper.InternalGrid ret = obj.Grid;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Grid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LineCapacity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			System.Int32 ret = obj.LineCapacity;
			// The value is pushed as a Lua integer rather than a float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LineCapacity on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onItemRefresh(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			// The setter replaces the field outright, so any previously assigned handler is
			// dropped and not combined.
			SuperScrollListWrapper.OnItemRefresh arg0 = (SuperScrollListWrapper.OnItemRefresh)ToLua.CheckDelegate<SuperScrollListWrapper.OnItemRefresh>(L, 2);
			obj.onItemRefresh = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onItemRefresh on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onItemClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			// Index 2 must convert to an OnItemRefresh delegate, the same type the refresh setter
			// takes.
			SuperScrollListWrapper.OnItemRefresh arg0 = (SuperScrollListWrapper.OnItemRefresh)ToLua.CheckDelegate<SuperScrollListWrapper.OnItemRefresh>(L, 2);
			obj.onItemClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onItemClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLastLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SuperScrollListWrapper obj = (SuperScrollListWrapper)o;
			// This setter takes the separate OnLastLine delegate type, unlike the two item
			// callbacks.
			SuperScrollListWrapper.OnLastLine arg0 = (SuperScrollListWrapper.OnLastLine)ToLua.CheckDelegate<SuperScrollListWrapper.OnLastLine>(L, 2);
			obj.onLastLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLastLine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SuperScrollListWrapper_OnItemRefresh(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. OnItemRefresh(fn) wraps fn alone.
			// OnItemRefresh(fn, obj) requires a table at index 2 and binds it as self, so fn runs
			// as a method of obj. Any arguments after the second are ignored.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<SuperScrollListWrapper.OnItemRefresh>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<SuperScrollListWrapper.OnItemRefresh>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SuperScrollListWrapper_OnLastLine(IntPtr L)
	{
		try
		{
			// This follows the same pattern for OnLastLine: one argument builds a plain delegate,
			// and two arguments require a self table at index 2.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<SuperScrollListWrapper.OnLastLine>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				// The self table is bound into the delegate, so each call passes obj back to the
				// Lua function.
				Delegate arg0 = DelegateTraits<SuperScrollListWrapper.OnLastLine>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

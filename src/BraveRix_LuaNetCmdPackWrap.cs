/*
 * Registers LuaNetCmdPack as a Lua class with three getter-only fields. Each getter takes the
 * object from stack slot 1, reads one field and pushes it. msgID and tick go out as Lua integers,
 * and msgPack goes through the general Push.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the packets LuaNetServices dispatches to Lua: the message id, the raw body (a Lua string)
/// and the receive tick, all read-only.
/// </summary>
public class BraveRix_LuaNetCmdPackWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::BraveRix.LuaNetCmdPack), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("msgID", get_msgID, null);
		L.RegVar("msgPack", get_msgPack, null);
		L.RegVar("tick", get_tick, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_msgID(IntPtr L)
	{
		object o = null;

		try
		{
			// A nil slot yields null, and reading the field then throws. In every failure case the
			// catch reports through toluaL_exception with o and a message naming the field.
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetCmdPack obj = (global::BraveRix.LuaNetCmdPack)o;
			LuaDLL.lua_pushinteger(L, obj.msgID);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_msgPack(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetCmdPack obj = (global::BraveRix.LuaNetCmdPack)o;
			ToLua.Push(L, obj.msgPack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index msgPack on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetCmdPack obj = (global::BraveRix.LuaNetCmdPack)o;
			LuaDLL.lua_pushinteger(L, obj.tick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tick on a nil value");
		}
	}
}

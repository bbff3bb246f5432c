/*
 * Exposes BraveRix.LuaNetServices to Lua through ToLua. Register opens a class table whose base is
 * NetServices and binds each Lua name to one of the static callbacks below. Every callback reads
 * its arguments from the Lua stack, checks their types, calls the C# object and pushes any result.
 * Its return value is the number of values it left on the stack. Exceptions are caught and turned
 * into Lua errors by toluaL_exception, so none escape into the native Lua runtime.
 */
using System;
using LuaInterface;

public class BraveRix_LuaNetServicesWrap
{
	public static void Register(LuaState L)
	{
		// The second type is the base class, so Lua lookups of members not listed here, such as
		// ConnectServer, go on to the NetServices class table.
		L.BeginClass(typeof(global::BraveRix.LuaNetServices), typeof(global::BraveRix.NetServices));
		L.RegFunction("GetSendDataQueueCount", GetSendDataQueueCount);
		L.RegFunction("SendLuaPacket", SendLuaPacket);
		L.RegFunction("New", _CreateBraveRix_LuaNetServices);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Reading the field from Lua calls the getter; assigning it calls the setter.
		L.RegVar("OnLuaReceivePacket", get_OnLuaReceivePacket, set_OnLuaReceivePacket);
		L.RegVar("OnLuaDispatchPacket", get_OnLuaDispatchPacket, set_OnLuaDispatchPacket);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT builds marshal this static method as a native Lua callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBraveRix_LuaNetServices(IntPtr L)
	{
		try
		{
			// The constructor overload is chosen by argument count: 0 uses the default
			// constructor, 1 takes a string, and 2 takes a string and an INetServicesObserver. For
			// example, New("a") takes the one-argument branch. Any other count falls through to
			// the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				global::BraveRix.LuaNetServices obj = new global::BraveRix.LuaNetServices();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				return 1;
			}
			else if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				global::BraveRix.LuaNetServices obj = new global::BraveRix.LuaNetServices(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				global::BraveRix.INetServicesObserver arg1 = (global::BraveRix.INetServicesObserver)ToLua.CheckObject<global::BraveRix.INetServicesObserver>(L, 2);
				global::BraveRix.LuaNetServices obj = new global::BraveRix.LuaNetServices(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BraveRix.LuaNetServices.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSendDataQueueCount(IntPtr L)
	{
		try
		{
			// The only argument is the instance itself, so Lua calls this with colon syntax,
			// obj:GetSendDataQueueCount().
			ToLua.CheckArgsCount(L, 1);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)ToLua.CheckObject<global::BraveRix.LuaNetServices>(L, 1);
			int o = obj.GetSendDataQueueCount();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendLuaPacket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)ToLua.CheckObject<global::BraveRix.LuaNetServices>(L, 1);
			// The Lua number arrives as a double, and the cast drops any fraction, so 12.7 becomes
			// 12.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			// The third argument is read as a byte array and wrapped in a LuaByteBuffer for the C#
			// call.
			LuaByteBuffer arg1 = new LuaByteBuffer(ToLua.CheckByteBuffer(L, 3));
			obj.SendLuaPacket(arg0, arg1);
			// Nothing is pushed, so Lua receives no return values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnLuaReceivePacket(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which then
		// reports the nil-index message when the instance was nil.
		object o = null;

		try
		{
			// ToObject does no type check; a wrong type fails at the cast and is handled by the
			// catch.
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)o;
			Action<global::BraveRix.LuaNetCmdPack> ret = obj.OnLuaReceivePacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaReceivePacket on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnLuaDispatchPacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)o;
			Action<global::BraveRix.LuaNetCmdPack> ret = obj.OnLuaDispatchPacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaDispatchPacket on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnLuaReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)o;
			// CheckDelegate turns the Lua function in slot 2 into an Action<LuaNetCmdPack> before
			// it replaces the field's current value.
			Action<global::BraveRix.LuaNetCmdPack>arg0 = (Action<global::BraveRix.LuaNetCmdPack>)ToLua.CheckDelegate<Action<global::BraveRix.LuaNetCmdPack>>(L, 2);
			obj.OnLuaReceivePacket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaReceivePacket on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnLuaDispatchPacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.LuaNetServices obj = (global::BraveRix.LuaNetServices)o;
			// Plain assignment replaces any earlier handler rather than adding to it.
			Action<global::BraveRix.LuaNetCmdPack>arg0 = (Action<global::BraveRix.LuaNetCmdPack>)ToLua.CheckDelegate<Action<global::BraveRix.LuaNetCmdPack>>(L, 2);
			obj.OnLuaDispatchPacket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnLuaDispatchPacket on a nil value");
		}
	}
}

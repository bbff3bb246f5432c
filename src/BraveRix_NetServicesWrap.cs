/*
 * Exposes BraveRix.NetServices to Lua and serves as the base class table for the LuaNetServices
 * binding. Each callback checks its stack arguments, forwards them to the C# instance or to the
 * static PackSerialize, and returns how many values it pushed. Exceptions are reported as Lua
 * errors. OnConnect and OnDisconnect are C# events and follow ToLua's event protocol. Their
 * getters return an empty EventObject, Lua combines it with a function using + or -, and the
 * setter reads the operation back and applies += or -= on the instance.
 */
using System;
using LuaInterface;

public class BraveRix_NetServicesWrap
{
	public static void Register(LuaState L)
	{
		// With object as the base, this is the root of the chain that LuaNetServices extends.
		L.BeginClass(typeof(global::BraveRix.NetServices), typeof(object));
		L.RegFunction("ConnectServer", ConnectServer);
		L.RegFunction("DisconnectServer", DisconnectServer);
		L.RegFunction("ThrowException", ThrowException);
		L.RegFunction("SendEmptyPacket", SendEmptyPacket);
		L.RegFunction("PackSerialize", PackSerialize);
		L.RegFunction("New", _CreateBraveRix_NetServices);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnReceivePacket", get_OnReceivePacket, set_OnReceivePacket);
		L.RegVar("netClient", get_netClient, set_netClient);
		L.RegVar("OnConnect", get_OnConnect, set_OnConnect);
		L.RegVar("OnDisconnect", get_OnDisconnect, set_OnDisconnect);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBraveRix_NetServices(IntPtr L)
	{
		try
		{
			// The overload is chosen by argument count, as in the LuaNetServices constructor: 0, 1
			// string, or a string plus an observer. Other counts raise a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				global::BraveRix.NetServices obj = new global::BraveRix.NetServices();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				global::BraveRix.NetServices obj = new global::BraveRix.NetServices(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				global::BraveRix.INetServicesObserver arg1 = (global::BraveRix.INetServicesObserver)ToLua.CheckObject<global::BraveRix.INetServicesObserver>(L, 2);
				global::BraveRix.NetServices obj = new global::BraveRix.NetServices(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: BraveRix.NetServices.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConnectServer(IntPtr L)
	{
		try
		{
			// Expects the instance, a string and a number. The number is truncated to int, so
			// 8080.0 becomes 8080.
			ToLua.CheckArgsCount(L, 3);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject<global::BraveRix.NetServices>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.ConnectServer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DisconnectServer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject<global::BraveRix.NetServices>(L, 1);
			obj.DisconnectServer();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ThrowException(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject<global::BraveRix.NetServices>(L, 1);
			// The integer argument is passed through unchanged apart from truncation of any
			// fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ThrowException(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendEmptyPacket(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject<global::BraveRix.NetServices>(L, 1);
			// The number is cast to ushort after the fraction is dropped.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			obj.SendEmptyPacket(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PackSerialize(IntPtr L)
	{
		try
		{
			// PackSerialize is static, so its single argument is the message and not an instance.
			// Lua calls it with dot syntax, NetServices.PackSerialize(msg).
			ToLua.CheckArgsCount(L, 1);
			ProtoBuf.IExtensible arg0 = (ProtoBuf.IExtensible)ToLua.CheckObject<ProtoBuf.IExtensible>(L, 1);
			byte[] o = global::BraveRix.NetServices.PackSerialize(arg0);
			// The serialized byte array is pushed as the one return value.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnReceivePacket(IntPtr L)
	{
		// Kept outside the try so a nil instance produces the nil-index message in the catch.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)o;
			Action<global::BraveRix.NetCmdPack> ret = obj.OnReceivePacket;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReceivePacket on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_netClient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)o;
			global::BraveRix.NetClient ret = obj.netClient;
			// PushObject is used because NetClient is a class-typed userdata rather than a
			// delegate.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netClient on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnConnect(IntPtr L)
	{
		// The instance at slot 1 is not read. Each read returns a new EventObject typed
		// Action<int>, which exists only to be combined with a function through + or - and
		// assigned back.
		ToLua.Push(L, new EventObject(typeof(Action<int>)));
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnDisconnect(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(Action<int>)));
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnReceivePacket(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)o;
			// Assignment replaces the delegate field outright, unlike the events below.
			Action<global::BraveRix.NetCmdPack>arg0 = (Action<global::BraveRix.NetCmdPack>)ToLua.CheckDelegate<Action<global::BraveRix.NetCmdPack>>(L, 2);
			obj.OnReceivePacket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnReceivePacket on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_netClient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)o;
			// CheckObject enforces that slot 2 holds a NetClient before it is stored on the
			// instance.
			global::BraveRix.NetClient arg0 = (global::BraveRix.NetClient)ToLua.CheckObject<global::BraveRix.NetClient>(L, 2);
			obj.netClient = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index netClient on a nil value");
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnConnect(IntPtr L)
	{
		try
		{
			// This overload of CheckObject validates slot 1 against NetServices and raises a Lua
			// error on a mismatch.
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject(L, 1, typeof(global::BraveRix.NetServices));
			LuaInterface.EventObject arg0 = null;

			// Only userdata is accepted, which in practice is the EventObject produced by +/-. A
			// plain function assigned directly is rejected, matching C#, where an event cannot be
			// assigned from outside its type.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'BraveRix.NetServices.OnConnect' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.NetServices'");
			}

			// Add subscribes and Sub unsubscribes the wrapped delegate. Any other operation leaves
			// the event untouched and still returns 0.
			if (arg0.op == EventOp.Add)
			{
				Action<int> action = (Action<int>)arg0.func;
				obj.OnConnect += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action<int> action = (Action<int>)arg0.func;
				obj.OnConnect -= action;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnDisconnect(IntPtr L)
	{
		try
		{
			// This has the same validation and protocol as set_OnConnect, applied to the
			// OnDisconnect event.
			global::BraveRix.NetServices obj = (global::BraveRix.NetServices)ToLua.CheckObject(L, 1, typeof(global::BraveRix.NetServices));
			LuaInterface.EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'BraveRix.NetServices.OnDisconnect' can only appear on the left hand side of += or -= when used outside of the type 'BraveRix.NetServices'");
			}

			// The operation recorded by Lua's + or - decides whether the delegate is added to or
			// removed from OnDisconnect.
			if (arg0.op == EventOp.Add)
			{
				Action<int> action = (Action<int>)arg0.func;
				obj.OnDisconnect += action;
			}
			else if (arg0.op == EventOp.Sub)
			{
				Action<int> action = (Action<int>)arg0.func;
				obj.OnDisconnect -= action;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

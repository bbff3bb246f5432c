using System;
using LuaInterface;

/// <summary>
/// Exposes the app facade to Lua: scripts take BraveRix.AppFacade.Instance and send it notifications
/// (a Lua table body reaches the commands as a LuaTable).
/// </summary>
public class BraveRix_AppFacadeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::BraveRix.AppFacade), typeof(PureMVC.Patterns.Facade.Facade));
		L.RegFunction("SendNotification", SendNotification);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// Self and a name, then an optional body of any type and an optional type string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendNotification(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count < 2 || count > 4)
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: BraveRix.AppFacade.SendNotification");
			}

			global::BraveRix.AppFacade obj = (global::BraveRix.AppFacade)ToLua.CheckObject<global::BraveRix.AppFacade>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			object arg1 = count > 2 ? ToLua.ToObject(L, 3) : null;
			string arg2 = count > 3 ? ToLua.CheckString(L, 4) : null;
			obj.SendNotification(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, global::BraveRix.AppFacade.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

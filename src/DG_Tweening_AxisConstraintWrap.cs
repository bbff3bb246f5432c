/*
 * Exposes the DG.Tweening.AxisConstraint enum to Lua through ToLua. Register builds the enum table
 * with a getter per member and an IntToEnum converter, then installs Check and Push hooks so
 * generic binding code can check and push this enum.
 */
using System;
using LuaInterface;

public class DG_Tweening_AxisConstraintWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction up to EndEnum attaches to the table BeginEnum opens, so
		// they must stay between the two calls.
		L.BeginEnum(typeof(global::DG.Tweening.AxisConstraint));
		// The null argument registers no setter for this value.
		L.RegVar("None", get_None, null);
		L.RegVar("X", get_X, null);
		L.RegVar("Y", get_Y, null);
		L.RegVar("Z", get_Z, null);
		L.RegVar("W", get_W, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		TypeTraits<DG.Tweening.AxisConstraint>.Check = CheckType;
		StackTraits<DG.Tweening.AxisConstraint>.Push = Push;
	}

	static void Push(IntPtr L, global::DG.Tweening.AxisConstraint arg)
	{
		ToLua.Push(L, arg);
	}

	static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(global::DG.Tweening.AxisConstraint), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, global::DG.Tweening.AxisConstraint.None);
		// Returning 1 tells Lua that one value was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_X(IntPtr L)
	{
		ToLua.Push(L, global::DG.Tweening.AxisConstraint.X);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Y(IntPtr L)
	{
		ToLua.Push(L, global::DG.Tweening.AxisConstraint.Y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Z(IntPtr L)
	{
		ToLua.Push(L, global::DG.Tweening.AxisConstraint.Z);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_W(IntPtr L)
	{
		ToLua.Push(L, global::DG.Tweening.AxisConstraint.W);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double is truncated toward zero, so 2.7 becomes 2; the cast has no range check, so
		// values without a matching member still pass.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		global::DG.Tweening.AxisConstraint o = (global::DG.Tweening.AxisConstraint)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}

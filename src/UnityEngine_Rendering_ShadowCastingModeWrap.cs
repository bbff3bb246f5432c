/// <summary>
/// Exposes the ShadowCastingMode enum to Lua. Register builds an enum table with a getter for each
/// of the four values and an IntToEnum function, then installs check and push hooks for this type,
/// so it has to run on the LuaState before Lua code uses them. Each callback pushes one value and
/// returns 1, the number of results Lua receives.
/// </summary>
public class UnityEngine_Rendering_ShadowCastingModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.Rendering.ShadowCastingMode));
		// A null setter is passed, so only reading these fields is wired up.
		L.RegVar("Off", get_Off, null);
		L.RegVar("On", get_On, null);
		L.RegVar("TwoSided", get_TwoSided, null);
		L.RegVar("ShadowsOnly", get_ShadowsOnly, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// These trait hooks route generic type checks and pushes for this enum to CheckType and
		// Push.
		LuaInterface.TypeTraits<UnityEngine.Rendering.ShadowCastingMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.Rendering.ShadowCastingMode>.Push = Push;
	}

	static void Push(System.IntPtr L, UnityEngine.Rendering.ShadowCastingMode arg)
	{
		LuaInterface.ToLua.Push(L, arg);
	}

	static bool CheckType(System.IntPtr L, int pos)
	{
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.Rendering.ShadowCastingMode), L, pos);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Off(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Rendering.ShadowCastingMode.Off);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_On(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Rendering.ShadowCastingMode.On);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TwoSided(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Rendering.ShadowCastingMode.TwoSided);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ShadowsOnly(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.Rendering.ShadowCastingMode.ShadowsOnly);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber yields a double, and the int cast drops the fraction, so 1.9 becomes 1.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		// The cast does not check the range, so an int outside the four named values still becomes
		// an enum value.
		UnityEngine.Rendering.ShadowCastingMode o = (UnityEngine.Rendering.ShadowCastingMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}

// Stand-in for tolua's TypeChecker and the per-type traits the wraps and DelegateFactory fill.
using System;
using KeraLua;

namespace LuaInterface
{
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return Check<T1>(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return Check<T1>(L, pos) && Check<T2>(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return Check<T1>(L, pos) && CheckTypes<T2, T3>(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return Check<T1>(L, pos) && CheckTypes<T2, T3, T4>(L, pos + 1);
        }

        static bool Check<T>(IntPtr L, int pos)
        {
            return TypeTraits<T>.Check != null ? TypeTraits<T>.Check(L, pos) : CheckType(typeof(T), L, pos);
        }

        public static bool CheckEnumType(Type type, IntPtr L, int pos)
        {
            return LuaDLL.Get(L).Type(pos) == LuaType.UserData && type.IsInstanceOfType(ToLua.ToObject(L, pos));
        }

        public static bool CheckDelegateType(Type type, IntPtr L, int pos)
        {
            LuaType lt = LuaDLL.Get(L).Type(pos);
            return lt == LuaType.Function || lt == LuaType.Nil || (lt == LuaType.UserData && type.IsInstanceOfType(ToLua.ToObject(L, pos)));
        }

        static bool CheckType(Type t, IntPtr L, int pos)
        {
            LuaType lt = LuaDLL.Get(L).Type(pos);
            if (lt == LuaType.None) return false;
            if (t == typeof(object)) return true;
            if (t == typeof(string)) return lt == LuaType.String || lt == LuaType.Nil;
            if (t == typeof(bool)) return lt == LuaType.Boolean;
            if (t.IsPrimitive) return lt == LuaType.Number;
            if (t == typeof(LuaFunction)) return lt == LuaType.Function || lt == LuaType.Nil;
            if (t == typeof(LuaTable)) return lt == LuaType.Table || lt == LuaType.Nil;
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegateType(t, L, pos);
            if (lt == LuaType.Table) return t.IsValueType && !t.IsEnum;
            if (lt == LuaType.Nil) return !t.IsValueType;
            return lt == LuaType.UserData && t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = null;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            Check = check;
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, value);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.ToVarObject(L, pos, typeof(T));
    }

    public static class DelegateTraits<T> where T : Delegate
    {
        static Func<LuaFunction, LuaTable, bool, T> create;

        public static void Init(Func<LuaFunction, LuaTable, bool, T> func)
        {
            create = func;
            lock (ToLua.delegateCreators) ToLua.delegateCreators[typeof(T)] = (f, self) => func(f, self, self != null);
        }

        public static T Create(LuaFunction func)
        {
            return create(func, null, false);
        }

        public static T Create(LuaFunction func, LuaTable self)
        {
            return create(func, self, true);
        }
    }
}

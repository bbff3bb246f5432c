// Stand-in for tolua's ToLua: moving C# values to and from the Lua stack as the wraps call it.
// Unity structs travel as plain tables ({x=,y=,z=}, {r=,g=,b=,a=}, {center=,extents=}); other objects as userdata.
using System;
using System.Collections.Generic;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        // Filled by DelegateTraits<T>.Init: how a Lua function becomes a delegate of each registered type.
        internal static readonly Dictionary<Type, Func<LuaFunction, LuaTable, Delegate>> delegateCreators = new Dictionary<Type, Func<LuaFunction, LuaTable, Delegate>>();

        public static void Push(IntPtr L, object o)
        {
            Lua l = LuaDLL.Get(L);
            UnityEngine.Object uo = o as UnityEngine.Object;
            if (o == null || (uo is object && uo == null))
            {
                l.PushNil();
                return;
            }
            Type t = o.GetType();
            if (!t.IsEnum)
            {
                switch (Type.GetTypeCode(t))
                {
                    case TypeCode.String: l.PushString((string)o); return;
                    case TypeCode.Boolean: l.PushBoolean((bool)o); return;
                    case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                    case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                        l.PushInteger(Convert.ToInt64(o)); return;
                    case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                        l.PushNumber(Convert.ToDouble(o)); return;
                }
            }
            if (o is LuaBaseRef) { ((LuaBaseRef)o).Push(l); }
            else if (o is LuaByteBuffer) { l.PushBuffer(((LuaByteBuffer)o).buffer); }
            else if (o is Vector3) { Vector3 v = (Vector3)o; PushFields(l, "x", v.x, "y", v.y, "z", v.z); }
            else if (o is Vector2) { Vector2 v = (Vector2)o; PushFields(l, "x", v.x, "y", v.y); }
            else if (o is Color) { Color c = (Color)o; PushFields(l, "r", c.r, "g", c.g, "b", c.b, "a", c.a); }
            else if (o is LayerMask) { l.PushInteger(((LayerMask)o).value); }
            else if (o is Bounds)
            {
                Bounds b = (Bounds)o;
                l.NewTable();
                Push(L, b.center);
                l.SetField(-2, "center");
                Push(L, b.extents);
                l.SetField(-2, "extents");
            }
            else { LuaState.Get(L).PushObject(l, o); }
        }

        static void PushFields(Lua l, params object[] fields)
        {
            // The table gets no metatable, so Lua code sees only the fields. tolua's own pushes
            // attach its Lua-side Vector3, Vector2 or Color class, whose methods and operators
            // then work on the value.
            l.NewTable();
            for (int i = 0; i < fields.Length; i += 2)
            {
                l.PushNumber((float)fields[i + 1]);
                l.SetField(-2, (string)fields[i]);
            }
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, o); }
        public static void PushLayerMask(IntPtr L, LayerMask mask) { LuaDLL.lua_pushinteger(L, mask.value); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            switch (l.Type(stackPos))
            {
                case LuaType.Number: return l.ToNumber(stackPos);
                case LuaType.String: return l.ToString(stackPos, false);
                case LuaType.Boolean: return l.ToBoolean(stackPos);
                case LuaType.Table: return ToLuaTable(L, stackPos);
                case LuaType.Function: return ToLuaFunction(L, stackPos);
                case LuaType.UserData: return LuaState.Get(L).ToUserObject(l, stackPos);
                default: return null;
            }
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            object o = ToObject(L, stackPos);
            if (o != null && !type.IsInstanceOfType(o))
            {
                throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, type.FullName, o.GetType().FullName));
            }
            return o;
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return CheckArray<T>(L, stackPos);
        }

        public static T[] CheckStructArray<T>(IntPtr L, int stackPos) where T : struct
        {
            return CheckArray<T>(L, stackPos);
        }

        static T[] CheckArray<T>(IntPtr L, int stackPos)
        {
            object o = ToObject(L, stackPos);
            if (o == null || o is T[])
            {
                return (T[])o;
            }
            LuaTable table = o as LuaTable;
            if (table == null)
            {
                throw new LuaException(string.Format("bad argument #{0} ({1}[] expected)", stackPos, typeof(T).FullName));
            }
            object[] items = table.ToArray(typeof(T));
            table.Dispose();
            return Array.ConvertAll(items, item => (T)item);
        }

        public static Type CheckMonoType(IntPtr L, int stackPos)
        {
            return (Type)CheckObject(L, stackPos, typeof(Type));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(stackPos)) return null;
            if (l.Type(stackPos) != LuaType.String) throw LuaDLL.ArgError(l, stackPos, "string");
            return l.ToBuffer(stackPos, false);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            return l.IsString(stackPos) ? l.ToString(stackPos, false) : null;
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(stackPos)) return null;
            if (!l.IsString(stackPos)) throw LuaDLL.ArgError(l, stackPos, "string");
            return l.ToString(stackPos, false);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.Type(stackPos) != LuaType.Function) return null;
            l.PushCopy(stackPos);
            return new LuaFunction(l.Ref(LuaRegistry.Index), LuaState.Get(L));
        }

        public static LuaTable ToLuaTable(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.Type(stackPos) != LuaType.Table) return null;
            l.PushCopy(stackPos);
            return new LuaTable(l.Ref(LuaRegistry.Index), LuaState.Get(L));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(stackPos)) return null;
            if (l.Type(stackPos) != LuaType.Function) throw LuaDLL.ArgError(l, stackPos, "function");
            return ToLuaFunction(L, stackPos);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(stackPos)) return null;
            if (l.Type(stackPos) != LuaType.Table) throw LuaDLL.ArgError(l, stackPos, "table");
            return ToLuaTable(L, stackPos);
        }

        public static Delegate CheckDelegate<T>(IntPtr L, int stackPos)
        {
            return CheckDelegate(typeof(T), L, stackPos);
        }

        internal static Delegate CheckDelegate(Type t, IntPtr L, int stackPos)
        {
            object o = ToObject(L, stackPos);
            LuaFunction func = o as LuaFunction;
            if (func != null)
            {
                Func<LuaFunction, LuaTable, Delegate> create;
                if (!delegateCreators.TryGetValue(t, out create))
                {
                    throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
                }
                return create(func, null);
            }
            return (Delegate)CheckObject(L, stackPos, t);
        }

        public static Vector3 ToVector3(IntPtr L, int stackPos)
        {
            float[] f = ToFields(L, stackPos, "x", "y", "z");
            return new Vector3(f[0], f[1], f[2]);
        }

        public static Vector2 ToVector2(IntPtr L, int stackPos)
        {
            float[] f = ToFields(L, stackPos, "x", "y");
            return new Vector2(f[0], f[1]);
        }

        public static Color ToColor(IntPtr L, int stackPos)
        {
            float[] f = ToFields(L, stackPos, "r", "g", "b", "a");
            return new Color(f[0], f[1], f[2], f[3]);
        }

        public static Bounds ToBounds(IntPtr L, int stackPos)
        {
            Lua l = LuaDLL.Get(L);
            int pos = l.AbsIndex(stackPos);
            l.GetField(pos, "center");
            Vector3 center = ToVector3(L, -1);
            l.GetField(pos, "extents");
            Vector3 extents = ToVector3(L, -1);
            l.Pop(2);
            return new Bounds(center, extents * 2);
        }

        public static LayerMask ToLayerMask(IntPtr L, int stackPos)
        {
            LayerMask mask = new LayerMask();
            mask.value = (int)LuaDLL.lua_tonumber(L, stackPos);
            return mask;
        }

        static float[] ToFields(IntPtr L, int stackPos, params string[] names)
        {
            Lua l = LuaDLL.Get(L);
            float[] values = new float[names.Length];
            if (l.Type(stackPos) == LuaType.Table)
            {
                int pos = l.AbsIndex(stackPos);
                for (int i = 0; i < names.Length; i++)
                {
                    l.GetField(pos, names[i]);
                    values[i] = (float)l.ToNumber(-1);
                    l.Pop(1);
                }
            }
            return values;
        }

        /// <summary>The value at stackPos as type t (delegate results, LuaFunction.Invoke, table items).</summary>
        internal static object ToVarObject(IntPtr L, int stackPos, Type t)
        {
            if (t == typeof(Vector3)) return ToVector3(L, stackPos);
            if (t == typeof(Vector2)) return ToVector2(L, stackPos);
            if (t == typeof(Color)) return ToColor(L, stackPos);
            if (t == typeof(Bounds)) return ToBounds(L, stackPos);
            if (t == typeof(LayerMask)) return ToLayerMask(L, stackPos);
            if (t == typeof(LuaByteBuffer)) return new LuaByteBuffer(CheckByteBuffer(L, stackPos));
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegate(t, L, stackPos);
            object o = ToObject(L, stackPos);
            if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(o)) return o;
            if (o is double && t.IsEnum) return Enum.ToObject(t, (long)(double)o);
            if (o is double || o is string || o is bool) return Convert.ChangeType(o, t);
            throw new LuaException(string.Format("{0} expected, got {1}", t.FullName, o.GetType().FullName));
        }
    }
}

// Stand-ins for tolua's LuaBaseRef, LuaFunction, LuaTable and LuaDelegate: registry references into the Lua state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        internal void Push(Lua l)
        {
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        internal LuaState State { get { return luaState; } }

        internal IntPtr Pointer
        {
            get
            {
                Lua l = luaState.lua;
                Push(l);
                IntPtr p = l.ToPointer(-1);
                l.Pop(1);
                return p;
            }
        }

        public virtual void Dispose()
        {
            if (reference > 0 && luaState.lua != null)
            {
                luaState.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        public void Call() { Invoke(null, new object[0], typeof(void)); }
        public void Call<T1>(T1 arg1) { Invoke(null, new object[] { arg1 }, typeof(void)); }
        public void Call<T1, T2>(T1 arg1, T2 arg2) { Invoke(null, new object[] { arg1, arg2 }, typeof(void)); }
        public void Call<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3) { Invoke(null, new object[] { arg1, arg2, arg3 }, typeof(void)); }
        public R Invoke<R>() { return (R)Invoke(null, new object[0], typeof(R)); }
        public R Invoke<T1, R>(T1 arg1) { return (R)Invoke(null, new object[] { arg1 }, typeof(R)); }

        /// <summary>Calls the function with self (when given) and args; the first result comes back as type ret.</summary>
        public object Invoke(LuaTable self, object[] args, Type ret)
        {
            if (reference <= 0)
            {
                throw new LuaException("the lua function has been disposed");
            }
            Lua l = luaState.lua;
            int top = l.GetTop();
            Push(l);
            if (self != null)
            {
                self.Push(l);
            }
            foreach (object arg in args)
            {
                ToLua.Push(l.Handle, arg);
            }
            try
            {
                luaState.Call(args.Length + (self != null ? 1 : 0), ret == typeof(void) ? 0 : 1);
                return ret == typeof(void) ? null : ToLua.ToVarObject(l.Handle, -1, ret);
            }
            finally
            {
                l.SetTop(top);
            }
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        public object this[string key]
        {
            get
            {
                Lua l = luaState.lua;
                Push(l);
                l.GetField(-1, key);
                object o = ToLua.ToObject(l.Handle, -1);
                l.Pop(2);
                return o;
            }
            set
            {
                Lua l = luaState.lua;
                Push(l);
                ToLua.Push(l.Handle, value);
                l.SetField(-2, key);
                l.Pop(1);
            }
        }

        public LuaFunction GetLuaFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        public object[] ToArray()
        {
            return ToArray(typeof(object));
        }

        internal object[] ToArray(Type itemType)
        {
            Lua l = luaState.lua;
            Push(l);
            long n = l.RawLen(-1);
            object[] items = new object[n];
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(-1, i + 1);
                items[i] = ToLua.ToVarObject(l.Handle, -1, itemType);
                l.Pop(1);
            }
            l.Pop(1);
            return items;
        }

        /// <summary>
        /// Copies the table into a new Dictionary at call time, so later changes made in Lua do not
        /// show; tolua's ToDictTable returns a LuaDictTable that reads the live table.
        /// </summary>
        public Dictionary<K, V> ToDictTable<K, V>()
        {
            Lua l = luaState.lua;
            var dict = new Dictionary<K, V>();
            Push(l);
            l.PushNil();
            while (l.Next(-2))
            {
                dict[(K)ToLua.ToVarObject(l.Handle, -2, typeof(K))] = (V)ToLua.ToVarObject(l.Handle, -1, typeof(V));
                l.Pop(1);
            }
            l.Pop(1);
            return dict;
        }
    }

    /// <summary>Builds a delegate of any registered type that calls a Lua function (DelegateFactory's helper).</summary>
    public static class LuaDelegate
    {
        public static T Create<T>(LuaFunction func, LuaTable self) where T : Delegate
        {
            string key = string.Format("{0}|{1}|{2}", typeof(T).FullName, func.Pointer, self != null ? self.Pointer : IntPtr.Zero);
            Dictionary<string, Delegate> made = func.State.delegates;
            Delegate d;
            lock (made)
            {
                if (!made.TryGetValue(key, out d))
                {
                    var invoke = typeof(T).GetMethod("Invoke");
                    var ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                    Expression call = Expression.Call(Expression.Constant(func), typeof(LuaFunction).GetMethod("Invoke", new[] { typeof(LuaTable), typeof(object[]), typeof(Type) }),
                        Expression.Constant(self, typeof(LuaTable)),
                        Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                        Expression.Constant(invoke.ReturnType, typeof(Type)));
                    if (invoke.ReturnType != typeof(void))
                    {
                        call = Expression.Convert(call, invoke.ReturnType);
                    }
                    d = Expression.Lambda<T>(call, ps).Compile();
                    made[key] = d;
                }
            }
            return (T)d;
        }
    }
}

// Stand-in for tolua's LuaState: one real Lua 5.4 state (KeraLua) with tolua's module/class registration,
// C# objects as userdata with per-type metatables, search paths and the require searcher.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        // Class tables are the metatables of their instances; `.get`/`.set` hold the RegVar accessors and
        // `.base` the base class, walked by __index/__newindex as tolua does.
        const string Boot = @"
local collect, searcher, log, tostr = ...
local rawget, getmetatable, type, error, select, tostring = rawget, getmetatable, type, error, select, tostring
local ERR = {}
debug.getregistry().tolua_error = ERR
local function chk(...)
  if ... == ERR then error(select(2, ...), 2) end
  return ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local function index(t, k)
  local c = type(t) == 'table' and t or getmetatable(t)
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local f = rawget(c, '.get')[k]
    if f then return f(t) end
    c = rawget(c, '.base')
  until c == nil
end
local function newindex(t, k, v)
  local c = type(t) == 'table' and t or getmetatable(t)
  repeat
    local f = rawget(c, '.set')[k]
    if f then return f(t, v) end
    c = rawget(c, '.base')
  until c == nil
  error('field or property ' .. tostring(k) .. ' does not exist', 2)
end
local static = {__index = index, __newindex = newindex}
collect, tostr = wrap(collect), wrap(tostr)
local function newclass(name)
  return setmetatable({['.get'] = {}, ['.set'] = {}, __index = index, __newindex = newindex, __gc = collect, __tostring = tostr, __name = name}, static)
end
table.insert(package.searchers, 2, wrap(searcher))
log = wrap(log)
print = function(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  log(table.concat(t, '\t'))
end
return wrap, newclass, setmetatable({}, {__mode = 'v'})";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        protected IntPtr L;
        internal Lua lua;
        // Setup runs on LuaManager's worker thread: Dispose waits for the call in progress, and a call after it fails
        // in C# (lua is null) instead of in the closed native state.
        internal readonly object sync = new object();
        readonly List<KeraLua.LuaFunction> callbacks = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(new ObjectComparer());
        // The same Lua function (and self) gives the same delegate, so `event - func` removes what `event + func` added.
        internal readonly Dictionary<string, Delegate> delegates = new Dictionary<string, Delegate>();
        readonly int wrapRef, newClassRef, uboxRef;
        int nextId;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            lock (states) states[L] = this;

            Load(Encoding.UTF8.GetBytes(Boot), "@tolua.lua");
            PushCallback(Collect);
            PushCallback(Searcher);
            PushCallback(Log);
            PushCallback(ToLua.op_ToString);
            Call(4, 3);
            uboxRef = lua.Ref(LuaRegistry.Index);
            newClassRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            GetClassRef(typeof(object));

            BeginModule(null);
            BeginModule("LuaInterface");
            BeginClass(typeof(EventObject), null);
            RegFunction("__add", EventAdd);
            RegFunction("__sub", EventSub);
            EndClass();
            EndModule();
            EndModule();
        }

        internal static LuaState Get(IntPtr L)
        {
            LuaState state;
            lock (states) states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state);
            return state;
        }

        // The Lua scripts that tolua itself loads at start are not part of the game: nothing more to load.
        public void Start() { }

        public void OpenLibs(LuaCSFunction open)
        {
            lock (sync)
            {
                open(L);
            }
        }

        public void LuaSetTop(int newTop) { lock (sync) lua.SetTop(newTop); }
        public void LuaGetField(int index, string key) { lock (sync) lua.GetField(index, key); }
        public void LuaSetField(int index, string key) { lock (sync) lua.SetField(index, key); }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            return lua.GarbageCollector((LuaGC)what, data);
        }

        public void AddSearchPath(string fullPath)
        {
            LuaFileUtils.Instance.AddSearchPath(ToPackagePath(fullPath));
        }

        public void RemoveSeachPath(string fullPath)
        {
            LuaFileUtils.Instance.RemoveSearchPath(ToPackagePath(fullPath));
        }

        static string ToPackagePath(string fullPath)
        {
            if (!Path.IsPathRooted(fullPath))
            {
                throw new LuaException(fullPath + " is not a full path");
            }
            string path = fullPath.Replace('\\', '/');
            return path.EndsWith(".lua") ? path : path.TrimEnd('/') + "/?.lua";
        }

        public void LuaDoString(string chunk, string chunkName = "LuaState.cs")
        {
            Load(Encoding.UTF8.GetBytes(chunk), chunkName);
            Call(0, 0);
        }

        public void DoFile(string fileName)
        {
            byte[] buffer = LuaFileUtils.Instance.ReadFile(fileName);
            if (buffer == null)
            {
                throw new LuaException(string.Format("cannot open {0}", fileName));
            }
            Load(buffer, "@" + fileName);
            Call(0, 0);
        }

        /// <summary>
        /// Every call makes a new registry reference that the caller must Dispose, and a missing
        /// name gives null with nothing logged; tolua caches one LuaFunction per name and logs a
        /// missing function unless told not to.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    break;
                }
                lua.GetField(-1, part);
                lua.Remove(-2);
            }
            if (lua.Type(-1) != LuaType.Function)
            {
                lua.Pop(1);
                return null;
            }
            return new LuaFunction(lua.Ref(LuaRegistry.Index), this);
        }

        public void BeginModule(string name)
        {
            lock (sync)
            {
                if (name == null)
                {
                    lua.PushGlobalTable();
                }
                else
                {
                    lua.GetSubTable(-1, name);
                }
            }
        }

        public void EndModule() { lock (sync) lua.Pop(1); }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            lock (sync)
            {
                PushClass(GetClassRef(t));
                if (baseType != null)
                {
                    lua.PushString(".base");
                    PushClass(GetClassRef(baseType));
                    lua.RawSet(-3);
                }
                lua.PushCopy(-1);
                lua.SetField(-3, name ?? t.Name);
            }
        }

        public void EndClass() { lock (sync) lua.Pop(1); }
        public void BeginEnum(Type t) { BeginClass(t, null); }
        public void EndEnum() { EndClass(); }
        // A static library is a class table without a type: its RegVar accessors work on the table itself.
        public void BeginStaticLibs(string name)
        {
            lock (sync)
            {
                if (lua.GetField(-1, name) == LuaType.Table)
                {
                    return;
                }
                lua.Pop(1);
                lua.RawGetInteger(LuaRegistry.Index, newClassRef);
                lua.PushString(name);
                lua.Call(1, 1);
                lua.PushCopy(-1);
                lua.SetField(-3, name);
            }
        }

        public void EndStaticLibs() { EndModule(); }

        public void BeginPreLoad()
        {
            lock (sync)
            {
                lua.GetGlobal("package");
                lua.GetField(-1, "preload");
                lua.Remove(-2);
            }
        }

        public void EndPreLoad() { lock (sync) lua.Pop(1); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lock (sync)
            {
                lua.PushString(name);
                PushWrapped(func);
                lua.RawSet(-3);
            }
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            lock (sync)
            {
                RegAccessor(".get", name, get);
                RegAccessor(".set", name, set);
            }
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            if (func == null)
            {
                return;
            }
            lua.PushString(table);
            lua.RawGet(-2);
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        public virtual void Dispose()
        {
            lock (sync)
            {
                if (lua == null)
                {
                    return;
                }
                lock (states) states.Remove(L);
                lua.Close();
                lua = null;
                objects.Clear();
                objectIds.Clear();
            }
        }

        internal void Load(byte[] buffer, string chunkName)
        {
            if (lua.LoadBuffer(buffer, chunkName) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(msg);
            }
        }

        /// <summary>Calls the function below the nargs arguments on the stack, turning a Lua error into a LuaException.</summary>
        internal void Call(int nargs, int nresults)
        {
            int handler = lua.GetTop() - nargs;
            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            lua.Remove(-2);
            lua.Insert(handler);
            LuaStatus status = lua.PCall(nargs, nresults, handler);
            lua.Remove(handler);
            if (status != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(msg);
            }
        }

        void PushCallback(LuaCSFunction func)
        {
            var callback = new KeraLua.LuaFunction(func);
            lock (callbacks) callbacks.Add(callback);
            lua.PushCFunction(callback);
        }

        internal void PushWrapped(LuaCSFunction func)
        {
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            PushCallback(func);
            lua.Call(1, 1);
        }

        void PushClass(int reference)
        {
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        int GetClassRef(Type t)
        {
            int reference;
            if (!classRefs.TryGetValue(t, out reference))
            {
                lua.RawGetInteger(LuaRegistry.Index, newClassRef);
                lua.PushString(t.FullName);
                lua.Call(1, 1);
                reference = lua.Ref(LuaRegistry.Index);
                classRefs[t] = reference;
            }
            return reference;
        }

        /// <summary>Pushes a C# object as userdata; the same live object gives the same userdata.</summary>
        internal void PushObject(Lua l, object o)
        {
            int id;
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            if (objectIds.TryGetValue(o, out id) && l.RawGetInteger(-1, id) == LuaType.UserData)
            {
                l.Remove(-2);
                return;
            }
            l.SetTop(l.GetTop() - (id != 0 ? 1 : 0));
            id = ++nextId;
            Marshal.WriteInt32(l.NewUserData(4), id);
            objects[id] = o;
            objectIds[o] = id;
            int reference = 0;
            for (Type t = o.GetType(); t != null && !classRefs.TryGetValue(t, out reference); t = t.BaseType) { }
            l.RawGetInteger(LuaRegistry.Index, reference != 0 ? reference : classRefs[typeof(object)]);
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        internal object ToUserObject(Lua l, int index)
        {
            object o = null;
            IntPtr p = l.ToUserData(index);
            if (p != IntPtr.Zero)
            {
                objects.TryGetValue(Marshal.ReadInt32(p), out o);
            }
            return o;
        }

        int Collect(IntPtr L)
        {
            Lua l = LuaDLL.Get(L);
            int id = Marshal.ReadInt32(l.ToUserData(1));
            object o;
            int current;
            if (objects.TryGetValue(id, out o))
            {
                objects.Remove(id);
                if (objectIds.TryGetValue(o, out current) && current == id)
                {
                    objectIds.Remove(o);
                }
            }
            return 0;
        }

        int Searcher(IntPtr L)
        {
            try
            {
                string name = ToLua.CheckString(L, 1).Replace('.', '/');
                byte[] buffer = LuaFileUtils.Instance.ReadFile(name);
                if (buffer == null)
                {
                    LuaDLL.lua_pushstring(L, string.Format("\n\tno file '{0}' in the lua search paths", name));
                    return 1;
                }
                Lua l = LuaDLL.Get(L);
                if (l.LoadBuffer(buffer, "@" + name + ".lua") != LuaStatus.OK)
                {
                    return LuaDLL.luaL_throw(L, l.ToString(-1, false));
                }
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        static int Log(IntPtr L)
        {
            Debugger.Log(LuaDLL.Get(L).ToString(1, false));
            return 0;
        }

        static int EventAdd(IntPtr L) { return EventOperation(L, EventOp.Add); }
        static int EventSub(IntPtr L) { return EventOperation(L, EventOp.Sub); }

        static int EventOperation(IntPtr L, EventOp op)
        {
            try
            {
                EventObject ev = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
                ev.func = ToLua.CheckDelegate(ev.type, L, 2);
                ev.op = op;
                ToLua.Push(L, ev);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        class ObjectComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a.GetType().IsValueType ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o.GetType().IsValueType ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}

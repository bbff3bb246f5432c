// Stand-in for Unity's player loop: the host (stubs/Player) and the tests drive frames, input and the log through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        static readonly LogList s_Log = new LogList();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        public static bool QuitRequested { get; internal set; }
        // Every Debug line as "Log: ...", "Warning: ...", "Error: ...", "Exception: ...".
        public static IList<string> Log { get { return s_Log; } }

        // For the engine's own loaders: run once a frame before Update, told of Reset,
        // and asked whether real IO is pending (RunUntil then sleeps between frames).
        internal static event Action FrameHook;
        internal static event Action Resetting;
        internal static Func<bool> IoPending;

        internal static IEnumerable<GameObject> GameObjects { get { return s_GameObjects.FindAll(g => !g.m_Destroyed); } }

        // ---- Host API ----

        // The previous run quits (SendApplicationQuit), then the engine starts afresh.
        public static void Reset()
        {
            SendApplicationQuit();
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_DestroyQueue.Clear();
            s_Operations.Clear();
            if (Resetting != null) Resetting();
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.Reset();
            PlayerPrefs.Reset();
            s_Log.Clear();
            QuitRequested = false;
        }

        /// <summary>
        /// One frame runs in a fixed order: the loaders' hook, finished operations, Start, Update,
        /// coroutines, LateUpdate, end-of-frame coroutines, then due destroys. Unlike Unity's
        /// player loop, no FixedUpdate, physics, rendering or OnGUI step runs.
        /// </summary>
        public static void Step(float deltaTime = 1f / 30)
        {
            Time.BeginFrame(deltaTime);
            Input.BeginFrame();
            if (FrameHook != null) FrameHook();
            PollOperations();
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
            {
                if (b.m_Started || !b.m_OnEnableCalled || b.m_Destroyed) continue;
                b.m_Started = true;
                object r = Call(b, "Start");
                if (r is IEnumerator && !b.m_Destroyed) StartCoroutine(b, (IEnumerator)r, null);
            }
            SendToRunning("Update");
            RunCoroutines(false);
            SendToRunning("LateUpdate");
            RunCoroutines(true);
            RunDestroyQueue();
            Time.EndFrame();
        }

        public static bool RunUntil(Func<bool> done, int maxFrames = 600, float deltaTime = 1f / 30, int sleepMs = 0)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Step(deltaTime);
                int sleep = sleepMs > 0 ? sleepMs : IsIoPending() ? 10 : 0;
                if (sleep > 0) Thread.Sleep(sleep);
            }
            return done();
        }

        public static void KeyDown(KeyCode key) { Input.Queue(key, true); }
        public static void KeyUp(KeyCode key) { Input.Queue(key, false); }
        public static void Touch(Vector2 screenPosition, TouchPhase phase, int fingerId = 0) { Input.QueueTouch(screenPosition, phase, fingerId); }

        // Unity's quit: OnApplicationQuit, then every object is destroyed (OnDisable, then OnDestroy).
        public static void SendApplicationQuit()
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Awoken && !b.m_Destroyed) Call(b, "OnApplicationQuit");
            foreach (GameObject go in s_GameObjects.ToArray())
                if (go.transform.parent == null) DestroyGameObject(go);
        }

        // ---- Registries ----

        internal static void RegisterGameObject(GameObject go) { s_GameObjects.Add(go); }
        internal static void RegisterBehaviour(MonoBehaviour b) { s_Behaviours.Add(b); }
        internal static void RegisterOperation(AsyncOperation op) { lock (s_Operations) s_Operations.Add(op); }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (type.IsInstanceOfType(c) && !c.m_Destroyed) yield return c;
            }
        }

        static bool IsIoPending()
        {
            lock (s_Operations) foreach (AsyncOperation op in s_Operations) if (!op.isDone) return true;
            return IoPending != null && IoPending();
        }

        static void PollOperations()
        {
            AsyncOperation[] ops;
            lock (s_Operations) ops = s_Operations.ToArray();
            foreach (AsyncOperation op in ops)
            {
                if (!op.isDone) continue;
                lock (s_Operations) s_Operations.Remove(op);
                op.SetDone();
            }
        }

        // Scene change (SceneManager): every root object not kept by DontDestroyOnLoad goes.
        internal static void DestroySceneObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
                if (go.transform.parent == null && !go.m_DontDestroyOnLoad && !go.m_Destroyed) DestroyGameObject(go);
        }

        // ---- Messages ----

        static MethodInfo FindMethod(Type type, string name, int args)
        {
            var key = (type, args == 0 ? name : name + "/" + args);
            MethodInfo m;
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out m)) return m;
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object) && m == null; t = t.BaseType)
                {
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (mi.Name == name && mi.GetParameters().Length == args && !mi.ContainsGenericParameters) { m = mi; break; }
                    }
                }
                s_Methods[key] = m;
                return m;
            }
        }

        // Calls a message if the behaviour has it; an exception is logged and the frame goes on.
        internal static object Call(object target, string message, params object[] args)
        {
            MethodInfo m = FindMethod(target.GetType(), message, args.Length);
            if (m == null) return null;
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, target as Object); }
            return null;
        }

        internal static bool SendMessage(MonoBehaviour b, string message, object value)
        {
            MethodInfo m = FindMethod(b.GetType(), message, 1) ?? FindMethod(b.GetType(), message, 0);
            if (m == null) return false;
            object[] args = m.GetParameters().Length == 1 ? new[] { value } : new object[0];
            try { m.Invoke(b, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, b); }
            return true;
        }

        static void SendToRunning(string message)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToArray())
                if (b.m_Started && b.m_OnEnableCalled && !b.m_Destroyed) Call(b, message);
        }

        // Awake (once), then OnEnable when enabled: a behaviour on an object that is active in the hierarchy.
        internal static void Activate(MonoBehaviour b)
        {
            if (!b.m_Awoken)
            {
                b.m_Awoken = true;
                Call(b, "Awake");
            }
            if (b.m_Enabled && !b.m_OnEnableCalled && !b.m_Destroyed && b.gameObject.activeInHierarchy) Enable(b);
        }

        internal static void Enable(MonoBehaviour b)
        {
            if (b.m_OnEnableCalled) return;
            b.m_OnEnableCalled = true;
            Call(b, "OnEnable");
        }

        internal static void Disable(MonoBehaviour b)
        {
            if (!b.m_OnEnableCalled) return;
            b.m_OnEnableCalled = false;
            Call(b, "OnDisable");
        }

        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (go.activeInHierarchy != active) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b.m_Destroyed) continue;
                if (active) Activate(b);
                else
                {
                    Disable(b);
                    StopCoroutines(b, co => true);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) ActiveChanged(child.gameObject, active);
        }

        // ---- Destroy ----

        internal static void QueueDestroy(Object obj, float atTime)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, atTime));
        }

        static void RunDestroyQueue()
        {
            float now = Time.time;
            var due = s_DestroyQueue.FindAll(e => e.Value <= now);
            s_DestroyQueue.RemoveAll(e => e.Value <= now);
            foreach (KeyValuePair<Object, float> e in due) if (!e.Key.m_Destroyed) e.Key.DestroyNow();
            // Destroyed objects leave the registries here, in one pass.
            s_GameObjects.RemoveAll(g => g.m_Destroyed);
            s_Behaviours.RemoveAll(b => b.m_Destroyed);
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed) return;
            var all = new List<GameObject>();
            CollectTree(go, all);
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour) Disable((MonoBehaviour)c);
            foreach (GameObject g in all)
            {
                foreach (Component c in g.m_Components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null) EndBehaviour(b);
                    c.m_Destroyed = true;
                }
            }
            Transform p = go.transform.parent;
            if (p != null) p.m_Children.Remove(go.transform);
            foreach (GameObject g in all) g.m_Destroyed = true;
        }

        static void CollectTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform c in go.transform.m_Children.ToArray()) CollectTree(c.gameObject, into);
        }

        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                Disable(b);
                EndBehaviour(b);
            }
            c.m_Destroyed = true;
            if (c.gameObject != null) c.gameObject.m_Components.Remove(c);
        }

        static void EndBehaviour(MonoBehaviour b)
        {
            StopCoroutines(b, co => true);
            if (b.m_Awoken && !b.m_Destroyed) Call(b, "OnDestroy");
            b.m_Destroyed = true;
        }

        // ---- Coroutines ----

        internal static IEnumerator CallCoroutineMethod(MonoBehaviour b, string methodName, object value)
        {
            MethodInfo m = FindMethod(b.GetType(), methodName, value == null ? 0 : 1) ?? FindMethod(b.GetType(), methodName, 1);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return (IEnumerator)m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : new object[0]);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_Owner = owner, m_Routine = routine, m_MethodName = methodName };
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != owner || !match(co)) continue;
                co.m_Done = true;
                s_Coroutines.Remove(co);
            }
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception e)
            {
                Debug.LogException(e, co.m_Owner);
                more = false;
            }
            if (co.m_Done) return;
            if (!more) { Finish(co); return; }
            object y = co.m_Routine.Current;
            co.m_Wait = y;
            co.m_WaitFrame = Time.frameCount;
            if (y is WaitForSeconds) co.m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
            else if (y is Coroutine && ((Coroutine)y).m_Done) co.m_Wait = null;
            else if (y is IEnumerator && !(y is CustomYieldInstruction))
            {
                Coroutine nested = StartCoroutine(co.m_Owner, (IEnumerator)y, null);
                co.m_Wait = nested;
                if (nested == null || nested.m_Done) co.m_Wait = null;
            }
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            s_Coroutines.Remove(co);
            foreach (Coroutine waiting in s_Coroutines.ToArray())
                if (waiting.m_Wait == (object)co && !waiting.m_Done && !waiting.m_Owner.m_Destroyed) Advance(waiting);
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object y = co.m_Wait;
            // WaitForEndOfFrame resumes in the pass after LateUpdate because nothing is rendered
            // here, whereas Unity resumes it after the frame has been rendered.
            if (y is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || co.m_WaitFrame >= Time.frameCount) return false;
            if (y is WaitForSeconds) return Time.time >= co.m_WaitUntil;
            if (y is Coroutine) return false;
            if (y is AsyncOperation) return ((AsyncOperation)y).isDone;
            if (y is CustomYieldInstruction) return !((CustomYieldInstruction)y).keepWaiting;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed) { co.m_Done = true; s_Coroutines.Remove(co); continue; }
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        // ---- Log ----

        // Debug may be called from other threads (sockets, timers): the log locks, and enumerates a copy.
        sealed class LogList : IList<string>
        {
            readonly List<string> m_Lines = new List<string>();
            List<string> Copy() { lock (m_Lines) return new List<string>(m_Lines); }
            public string this[int index] { get { lock (m_Lines) return m_Lines[index]; } set { lock (m_Lines) m_Lines[index] = value; } }
            public int Count { get { lock (m_Lines) return m_Lines.Count; } }
            public bool IsReadOnly { get { return false; } }
            public void Add(string item) { lock (m_Lines) m_Lines.Add(item); }
            public void Clear() { lock (m_Lines) m_Lines.Clear(); }
            public bool Contains(string item) { lock (m_Lines) return m_Lines.Contains(item); }
            public void CopyTo(string[] array, int index) { lock (m_Lines) m_Lines.CopyTo(array, index); }
            public int IndexOf(string item) { lock (m_Lines) return m_Lines.IndexOf(item); }
            public void Insert(int index, string item) { lock (m_Lines) m_Lines.Insert(index, item); }
            public bool Remove(string item) { lock (m_Lines) return m_Lines.Remove(item); }
            public void RemoveAt(int index) { lock (m_Lines) m_Lines.RemoveAt(index); }
            public IEnumerator<string> GetEnumerator() { return Copy().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        internal static void WriteLog(string line)
        {
            s_Log.Add(line);
            Console.WriteLine(line);
        }
    }
}

// Stand-in for UnityEngine.GameObject: components, activation, tags, layers, Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        [ThreadStatic] static GameObject s_Creating;
        static int s_SuspendMessages;
        static int s_AssetScope;

        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        // Assets (prefabs loaded by Resources/AssetBundle) are not in the scene and get no messages.
        internal readonly bool m_IsAsset;
        readonly Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_IsAsset = s_AssetScope > 0;
            m_Transform = (Transform)CreateComponent(typeof(Transform));
            if (!m_IsAsset) EngineHost.RegisterGameObject(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is stored here, whereas Unity only accepts layers 0 to 31.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity refuses a tag that is not defined in
        /// the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_IsAsset || !m_ActiveSelf || m_Destroyed) return false;
                Transform p = m_Transform.parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now && s_SuspendMessages == 0) EngineHost.ActiveChanged(this, now);
        }

        // A scope in which new objects get no messages (Instantiate sends them once the copy is whole).
        internal static IDisposable SuspendMessages() { s_SuspendMessages++; return new Scope(() => s_SuspendMessages--); }
        // A scope in which new objects are assets: outside the scene, no messages (the asset loaders).
        internal static IDisposable AssetScope() { s_AssetScope++; return new Scope(() => s_AssetScope--); }
        internal static bool MessagesSuspended { get { return s_SuspendMessages > 0; } }

        sealed class Scope : IDisposable
        {
            Action m_Exit;
            public Scope(Action exit) { m_Exit = exit; }
            public void Dispose() { if (m_Exit != null) m_Exit(); m_Exit = null; }
        }

        internal void ActivateAfterClone()
        {
            if (activeInHierarchy) EngineHost.ActiveChanged(this, true);
        }

        internal static GameObject ConstructingOwner { get { return s_Creating; } }

        internal Component CreateComponent(Type type)
        {
            GameObject saved = s_Creating;
            s_Creating = this;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            finally { s_Creating = saved; }
            c.m_GameObject = this;
            if (c is MonoBehaviour) InitSerializedFields(c);
            m_Components.Add(c);
            if (!m_IsAsset && c is MonoBehaviour) EngineHost.RegisterBehaviour((MonoBehaviour)c);
            return c;
        }

        // ---- Components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            Component c = CreateComponent(componentType);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && s_SuspendMessages == 0 && activeInHierarchy) EngineHost.Activate(mb);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && !c.m_Destroyed) return c;
            return null;
        }
        public T[] GetComponents<T>() { var l = new List<T>(); Collect(this, typeof(T), l, false, true); return l.ToArray(); }
        public Component[] GetComponents(Type type) { var l = new List<Component>(); Collect(this, type, l, false, true); return l.ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            var l = new List<Component>();
            Collect(this, type, l, true, includeInactive);
            return l.Count > 0 ? l[0] : null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { var l = new List<T>(); Collect(this, typeof(T), l, true, includeInactive); return l.ToArray(); }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy && t != m_Transform) continue;
                Component c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        static void Collect<T>(GameObject go, Type type, List<T> into, bool children, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy && !go.m_IsAsset) return;
            foreach (Component c in go.m_Components)
                if (type.IsInstanceOfType(c) && !c.m_Destroyed) into.Add((T)(object)c);
            if (!children) return;
            for (int i = 0; i < go.m_Transform.childCount; i++)
                Collect(go.m_Transform.GetChild(i).gameObject, type, into, true, includeInactive);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed) received |= EngineHost.SendMessage(mb, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- Find ----

        public static GameObject Find(string name)
        {
            if (name == null) return null;
            bool rooted = name.StartsWith("/", StringComparison.Ordinal);
            string path = rooted ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in EngineHost.GameObjects)
            {
                if (go.name != first || !go.activeInHierarchy || (rooted && go.transform.parent != null)) continue;
                if (slash < 0) return go;
                Transform t = go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        internal override void DestroyNow() { EngineHost.DestroyGameObject(this); }
    }
}

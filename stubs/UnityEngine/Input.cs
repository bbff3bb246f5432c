// Stand-in for UnityEngine.Input: keys, mouse and touches fed by the host through EngineHost.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly List<KeyValuePair<KeyCode, bool>> s_KeyQueue = new List<KeyValuePair<KeyCode, bool>>();
        static readonly List<Touch> s_TouchQueue = new List<Touch>();
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static readonly Dictionary<int, Touch> s_Active = new Dictionary<int, Touch>();
        static Touch[] s_Touches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }
        public static int touchCount { get { return s_Touches.Length; } }

        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }

        internal static void Queue(KeyCode key, bool down) { lock (s_KeyQueue) s_KeyQueue.Add(new KeyValuePair<KeyCode, bool>(key, down)); }

        internal static void QueueTouch(Vector2 position, TouchPhase phase, int fingerId)
        {
            // Every touch gets tapCount 1 here, while Unity counts quick repeated taps.
            lock (s_KeyQueue) s_TouchQueue.Add(new Touch { fingerId = fingerId, position = position, phase = phase, tapCount = 1 });
        }

        // The edges of this frame: what was queued since the last frame (a key pressed and released
        // between two frames is down for one frame and up in the next).
        internal static void BeginFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            lock (s_KeyQueue)
            {
                int used = 0;
                foreach (KeyValuePair<KeyCode, bool> e in s_KeyQueue)
                {
                    if (e.Value ? s_Up.Contains(e.Key) : s_Down.Contains(e.Key)) break;
                    used++;
                    if (e.Value) { if (s_Held.Add(e.Key)) s_Down.Add(e.Key); }
                    else if (s_Held.Remove(e.Key)) s_Up.Add(e.Key);
                }
                s_KeyQueue.RemoveRange(0, used);
                BeginTouches();
            }
        }

        static void BeginTouches()
        {
            var ids = new List<int>(s_Active.Keys);
            foreach (int id in ids)
            {
                Touch t = s_Active[id];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) s_Active.Remove(id);
                else { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; s_Active[id] = t; }
            }
            var seen = new HashSet<int>();
            int used = 0;
            foreach (Touch q in s_TouchQueue)
            {
                if (!seen.Add(q.fingerId)) break;
                used++;
                Touch t = q;
                Touch old;
                if (s_Active.TryGetValue(t.fingerId, out old)) t.deltaPosition = t.position - old.position;
                // Each touch gets the frame's deltaTime here, while Unity's Touch.deltaTime is the
                // time since that touch last changed.
                t.deltaTime = Time.deltaTime;
                s_Active[t.fingerId] = t;
                if (t.fingerId == 0)
                {
                    mousePosition = t.position;
                    if (t.phase == TouchPhase.Began) { if (s_Held.Add(KeyCode.Mouse0)) s_Down.Add(KeyCode.Mouse0); }
                    else if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { if (s_Held.Remove(KeyCode.Mouse0)) s_Up.Add(KeyCode.Mouse0); }
                }
            }
            s_TouchQueue.RemoveRange(0, used);
            s_Touches = new List<Touch>(s_Active.Values).ToArray();
        }

        internal static void Reset()
        {
            lock (s_KeyQueue) { s_KeyQueue.Clear(); s_TouchQueue.Clear(); }
            s_Held.Clear();
            s_Down.Clear();
            s_Up.Clear();
            s_Active.Clear();
            s_Touches = new Touch[0];
            mousePosition = Vector3.zero;
        }
    }
}

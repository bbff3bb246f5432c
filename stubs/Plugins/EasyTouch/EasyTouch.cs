// Stand-in for EasyTouch (HedgehogTeam.EasyTouch): one-finger gestures read from the engine's Input touches each frame and raised as its static events; its settings as fields and static Set/Get.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    [Serializable]
    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }

    /// <summary>
    /// This stub fills in only the finger index and the screen position, unlike EasyTouch, whose
    /// gesture also carries deltas, swipe data and the picked object.
    /// </summary>
    public class Gesture
    {
        public int fingerIndex;
        public Vector2 position;
    }

    public class EasyTouch : MonoBehaviour
    {
        public enum GesturePriority { Tap, Slips }
        public enum DoubleTapDetection { BySystem, ByTime }
        public enum TwoFingerPickMethod { Finger, Average }

        public delegate void TouchCancelHandler(Gesture gesture);
        public delegate void Cancel2FingersHandler(Gesture gesture);
        public delegate void TouchStartHandler(Gesture gesture);
        public delegate void TouchDownHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void DoubleTapHandler(Gesture gesture);
        public delegate void LongTapStartHandler(Gesture gesture);
        public delegate void LongTapHandler(Gesture gesture);
        public delegate void LongTapEndHandler(Gesture gesture);
        public delegate void DragStartHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void SwipeStartHandler(Gesture gesture);
        public delegate void SwipeHandler(Gesture gesture);
        public delegate void SwipeEndHandler(Gesture gesture);
        public delegate void TouchStart2FingersHandler(Gesture gesture);
        public delegate void TouchDown2FingersHandler(Gesture gesture);
        public delegate void TouchUp2FingersHandler(Gesture gesture);
        public delegate void SimpleTap2FingersHandler(Gesture gesture);
        public delegate void DoubleTap2FingersHandler(Gesture gesture);
        public delegate void LongTapStart2FingersHandler(Gesture gesture);
        public delegate void LongTap2FingersHandler(Gesture gesture);
        public delegate void LongTapEnd2FingersHandler(Gesture gesture);
        public delegate void TwistHandler(Gesture gesture);
        public delegate void TwistEndHandler(Gesture gesture);
        public delegate void PinchHandler(Gesture gesture);
        public delegate void PinchInHandler(Gesture gesture);
        public delegate void PinchOutHandler(Gesture gesture);
        public delegate void PinchEndHandler(Gesture gesture);
        public delegate void DragStart2FingersHandler(Gesture gesture);
        public delegate void Drag2FingersHandler(Gesture gesture);
        public delegate void DragEnd2FingersHandler(Gesture gesture);
        public delegate void SwipeStart2FingersHandler(Gesture gesture);
        public delegate void Swipe2FingersHandler(Gesture gesture);
        public delegate void SwipeEnd2FingersHandler(Gesture gesture);
        public delegate void EasyTouchIsReadyHandler();
        public delegate void OverUIElementHandler(Gesture gesture);
        public delegate void UIElementTouchUpHandler(Gesture gesture);

        public static event TouchCancelHandler On_Cancel;
        public static event Cancel2FingersHandler On_Cancel2Fingers;
        public static event TouchStartHandler On_TouchStart;
        public static event TouchDownHandler On_TouchDown;
        public static event TouchUpHandler On_TouchUp;
        public static event SimpleTapHandler On_SimpleTap;
        public static event DoubleTapHandler On_DoubleTap;
        public static event LongTapStartHandler On_LongTapStart;
        public static event LongTapHandler On_LongTap;
        public static event LongTapEndHandler On_LongTapEnd;
        public static event DragStartHandler On_DragStart;
        public static event DragHandler On_Drag;
        public static event DragEndHandler On_DragEnd;
        public static event SwipeStartHandler On_SwipeStart;
        public static event SwipeHandler On_Swipe;
        public static event SwipeEndHandler On_SwipeEnd;
        public static event TouchStart2FingersHandler On_TouchStart2Fingers;
        public static event TouchDown2FingersHandler On_TouchDown2Fingers;
        public static event TouchUp2FingersHandler On_TouchUp2Fingers;
        public static event SimpleTap2FingersHandler On_SimpleTap2Fingers;
        public static event DoubleTap2FingersHandler On_DoubleTap2Fingers;
        public static event LongTapStart2FingersHandler On_LongTapStart2Fingers;
        public static event LongTap2FingersHandler On_LongTap2Fingers;
        public static event LongTapEnd2FingersHandler On_LongTapEnd2Fingers;
        public static event TwistHandler On_Twist;
        public static event TwistEndHandler On_TwistEnd;
        public static event PinchHandler On_Pinch;
        public static event PinchInHandler On_PinchIn;
        public static event PinchOutHandler On_PinchOut;
        public static event PinchEndHandler On_PinchEnd;
        public static event DragStart2FingersHandler On_DragStart2Fingers;
        public static event Drag2FingersHandler On_Drag2Fingers;
        public static event DragEnd2FingersHandler On_DragEnd2Fingers;
        public static event SwipeStart2FingersHandler On_SwipeStart2Fingers;
        public static event Swipe2FingersHandler On_Swipe2Fingers;
        public static event SwipeEnd2FingersHandler On_SwipeEnd2Fingers;
        public static event EasyTouchIsReadyHandler On_EasyTouchIsReady;
        public static event OverUIElementHandler On_OverUIElement;
        public static event UIElementTouchUpHandler On_UIElementTouchUp;

        /// <summary>
        /// The static Get/Set pairs store and return all of these settings, but this stub's gesture
        /// and picking code reads only enable, StationaryTolerance, longTapTime, doubleTapTime,
        /// touchCameras and pickableLayers3D. In EasyTouch the others shape detection, picking and
        /// mouse simulation.
        /// </summary>
        public bool enable = true;
        public bool enableRemote;
        public GesturePriority gesturePriority = GesturePriority.Tap;
        public float StationaryTolerance = 15f;
        public float longTapTime = 1f;
        public float swipeTolerance = 0.85f;
        public float minPinchLength;
        public float minTwistAngle;
        public DoubleTapDetection doubleTapDetection = DoubleTapDetection.BySystem;
        public float doubleTapTime = 0.3f;
        public bool alwaysSendSwipe;
        public bool enable2FingersGesture = true;
        public bool enableTwist = true;
        public bool enablePinch = true;
        public bool enable2FingersSwipe = true;
        public TwoFingerPickMethod twoFingerPickMethod = TwoFingerPickMethod.Finger;
        public List<ECamera> touchCameras = new List<ECamera>();
        public bool autoSelect = true;
        public LayerMask pickableLayers3D = 1;
        public bool enable2D;
        public LayerMask pickableLayers2D = 1;
        public bool autoUpdatePickedObject = true;
        public bool allowUIDetection = true;
        public bool enableUIMode = true;
        public bool autoUpdatePickedUI;
        public bool enabledNGuiMode;
        public LayerMask nGUILayers;
        public List<Camera> nGUICameras = new List<Camera>();
        public bool enableSimulation = true;
        public KeyCode twistKey = KeyCode.LeftAlt;
        public KeyCode swipeKey = KeyCode.LeftControl;
        public bool showGuiInspector;
        public bool showSelectInspector;
        public bool showGestureInspector;
        public bool showTwoFingerInspector;
        public bool showSecondFingerInspector;
        public Texture secondFingerTexture;

        sealed class Finger
        {
            public Vector2 start, position;
            public float startTime;
            public bool moved, longTap;
        }

        static EasyTouch _instance;
        readonly Dictionary<int, Finger> fingers = new Dictionary<int, Finger>();
        float lastTapTime = float.NegativeInfinity;

        public static EasyTouch instance { get { return _instance; } }
        public static Gesture current;

        void Awake() { _instance = this; }
        void OnDestroy() { if (_instance == this) _instance = null; }
        void Start() { if (On_EasyTouchIsReady != null) On_EasyTouchIsReady(); }

        /// <summary>
        /// Only Input touches are read, so the mouse gives no gestures here, unlike EasyTouch,
        /// which simulates a finger with the mouse. No two-finger, pinch, twist, drag or UI events
        /// are raised, and movement always goes to the swipe events, whereas EasyTouch raises drag
        /// events for a touch that started on a picked object.
        /// </summary>
        void Update()
        {
            if (!enable || _instance != this) return;
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch t = Input.GetTouch(i);
                Finger f;
                if (t.phase == TouchPhase.Began || !fingers.TryGetValue(t.fingerId, out f))
                {
                    if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                    fingers[t.fingerId] = f = new Finger { start = t.position, position = t.position, startTime = Time.realtimeSinceStartup };
                    Raise(On_TouchStart, t);
                    continue;
                }
                f.position = t.position;
                if (t.phase == TouchPhase.Canceled)
                {
                    fingers.Remove(t.fingerId);
                    Raise(On_Cancel, t);
                    continue;
                }
                if (t.phase == TouchPhase.Ended)
                {
                    fingers.Remove(t.fingerId);
                    Raise(On_TouchUp, t);
                    if (f.moved) Raise(On_SwipeEnd, t);
                    else if (f.longTap) Raise(On_LongTapEnd, t);
                    else
                    {
                        float now = Time.realtimeSinceStartup;
                        bool second = now - lastTapTime <= doubleTapTime;
                        lastTapTime = second ? float.NegativeInfinity : now;
                        Raise(On_SimpleTap, t);
                        if (second) Raise(On_DoubleTap, t);
                    }
                    continue;
                }
                Raise(On_TouchDown, t);
                if (!f.moved && (f.position - f.start).magnitude > StationaryTolerance)
                {
                    f.moved = true;
                    if (f.longTap) Raise(On_LongTapEnd, t);
                    Raise(On_SwipeStart, t);
                }
                if (f.moved) Raise(On_Swipe, t);
                else if (Time.realtimeSinceStartup - f.startTime >= longTapTime)
                {
                    if (!f.longTap) { f.longTap = true; Raise(On_LongTapStart, t); }
                    Raise(On_LongTap, t);
                }
            }
        }

        static void Raise(Delegate handler, Touch t)
        {
            current = new Gesture { fingerIndex = t.fingerId, position = t.position };
            if (handler == null) return;
            try { handler.DynamicInvoke(current); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        static Camera PickCamera(int index) { return _instance != null && index < _instance.touchCameras.Count ? _instance.touchCameras[index].camera : Camera.main; }

        /// <summary>
        /// This always returns false, and the next method always returns null, unlike EasyTouch,
        /// which checks for a UI element under the finger.
        /// </summary>
        public static bool IsFingerOverUIElement(int fingerIndex) { return false; }
        public static GameObject GetCurrentPickedUIElement(int fingerIndex, bool isTwoFinger) { return null; }
        public static int GetTouchCount() { return Input.touchCount; }
        public static void ResetTouch(int fingerIndex) { if (_instance != null) _instance.fingers.Remove(fingerIndex); }

        public static GameObject GetCurrentPickedObject(int fingerIndex, bool isTwoFinger)
        {
            Finger f;
            return _instance != null && _instance.fingers.TryGetValue(fingerIndex, out f) ? GetGameObjectAt(f.position, isTwoFinger) : null;
        }

        // The nearest collider in the 3D pickable layers under the screen position, through the touch cameras (or the main camera).
        public static GameObject GetGameObjectAt(Vector2 position, bool isTwoFinger = false)
        {
            // isTwoFinger is ignored, and 2D colliders are never tested even when enable2D is on,
            // unlike EasyTouch, which also picks 2D colliders in pickableLayers2D.
            int count = _instance != null ? Math.Max(_instance.touchCameras.Count, 1) : 1;
            for (int i = 0; i < count; i++)
            {
                Camera cam = PickCamera(i);
                RaycastHit hit;
                if (cam != null && Physics.Raycast(cam.ScreenPointToRay(position), out hit, float.MaxValue, Get3DPickableLayer())) return hit.collider.gameObject;
            }
            return null;
        }

        public static void AddCamera(Camera cam, bool guiCam = false) { if (_instance != null) _instance.touchCameras.Add(new ECamera(cam, guiCam)); }
        public static void RemoveCamera(Camera cam) { if (_instance != null) _instance.touchCameras.RemoveAll(c => c.camera == cam); }
        public static Camera GetCamera(int index = 0) { return _instance != null && index < _instance.touchCameras.Count ? _instance.touchCameras[index].camera : null; }

        public static void ForceClearEvents()
        {
            foreach (FieldInfo fi in typeof(EasyTouch).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(fi.FieldType)) fi.SetValue(null, null);
        }

        static T Get<T>(Func<EasyTouch, T> get) { return _instance != null ? get(_instance) : default(T); }
        static void Set(Action<EasyTouch> set) { if (_instance != null) set(_instance); }

        public static void SetEnabled(bool enable) { Set(e => e.enable = enable); }
        public static bool GetEnabled() { return Get(e => e.enable); }
        public static void SetEnableUIDetection(bool value) { Set(e => e.allowUIDetection = value); }
        public static bool GetEnableUIDetection() { return Get(e => e.allowUIDetection); }
        public static void SetUICompatibily(bool value) { Set(e => e.enableUIMode = value); }
        public static bool GetUIComptability() { return Get(e => e.enableUIMode); }
        public static void SetAutoUpdateUI(bool value) { Set(e => e.autoUpdatePickedUI = value); }
        public static bool GetAutoUpdateUI() { return Get(e => e.autoUpdatePickedUI); }
        public static void SetNGUICompatibility(bool value) { Set(e => e.enabledNGuiMode = value); }
        public static bool GetNGUICompatibility() { return Get(e => e.enabledNGuiMode); }
        public static void SetEnableAutoSelect(bool value) { Set(e => e.autoSelect = value); }
        public static bool GetEnableAutoSelect() { return Get(e => e.autoSelect); }
        public static void SetAutoUpdatePickedObject(bool value) { Set(e => e.autoUpdatePickedObject = value); }
        public static bool GetAutoUpdatePickedObject() { return Get(e => e.autoUpdatePickedObject); }
        public static void Set3DPickableLayer(LayerMask mask) { Set(e => e.pickableLayers3D = mask); }
        public static LayerMask Get3DPickableLayer() { return Get(e => e.pickableLayers3D); }
        public static void SetEnable2DCollider(bool value) { Set(e => e.enable2D = value); }
        public static bool GetEnable2DCollider() { return Get(e => e.enable2D); }
        public static void Set2DPickableLayer(LayerMask mask) { Set(e => e.pickableLayers2D = mask); }
        public static LayerMask Get2DPickableLayer() { return Get(e => e.pickableLayers2D); }
        public static void SetGesturePriority(GesturePriority value) { Set(e => e.gesturePriority = value); }
        public static GesturePriority GetGesturePriority() { return Get(e => e.gesturePriority); }
        public static void SetStationaryTolerance(float value) { Set(e => e.StationaryTolerance = value); }
        public static float GetStationaryTolerance() { return Get(e => e.StationaryTolerance); }
        public static void SetLongTapTime(float value) { Set(e => e.longTapTime = value); }
        public static float GetlongTapTime() { return Get(e => e.longTapTime); }
        public static void SetDoubleTapTime(float value) { Set(e => e.doubleTapTime = value); }
        public static float GetDoubleTapTime() { return Get(e => e.doubleTapTime); }
        public static void SetDoubleTapMethod(DoubleTapDetection value) { Set(e => e.doubleTapDetection = value); }
        public static DoubleTapDetection GetDoubleTapMethod() { return Get(e => e.doubleTapDetection); }
        public static void SetSwipeTolerance(float value) { Set(e => e.swipeTolerance = value); }
        public static float GetSwipeTolerance() { return Get(e => e.swipeTolerance); }
        public static void SetEnable2FingersGesture(bool value) { Set(e => e.enable2FingersGesture = value); }
        public static bool GetEnable2FingersGesture() { return Get(e => e.enable2FingersGesture); }
        public static void SetTwoFingerPickMethod(TwoFingerPickMethod value) { Set(e => e.twoFingerPickMethod = value); }
        public static TwoFingerPickMethod GetTwoFingerPickMethod() { return Get(e => e.twoFingerPickMethod); }
        public static void SetEnablePinch(bool value) { Set(e => e.enablePinch = value); }
        public static bool GetEnablePinch() { return Get(e => e.enablePinch); }
        public static void SetMinPinchLength(float value) { Set(e => e.minPinchLength = value); }
        public static float GetMinPinchLength() { return Get(e => e.minPinchLength); }
        public static void SetEnableTwist(bool value) { Set(e => e.enableTwist = value); }
        public static bool GetEnableTwist() { return Get(e => e.enableTwist); }
        public static void SetMinTwistAngle(float value) { Set(e => e.minTwistAngle = value); }
        public static float GetMinTwistAngle() { return Get(e => e.minTwistAngle); }
        public static void SetSecondFingerSimulation(bool value) { Set(e => e.enableSimulation = value); }
        public static bool GetSecondeFingerSimulation() { return Get(e => e.enableSimulation); }
    }
}

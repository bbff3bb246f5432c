// Stand-in for NGUI's event path: UICamera (touches to OnPress/OnClick on the collider hit, and Notify), UIEventListener, UIButton and EventDelegate.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static List<UICamera> list = new List<UICamera>();
    static Camera mCurrentCamera;
    readonly Dictionary<int, GameObject> pressed = new Dictionary<int, GameObject>();

    public LayerMask eventReceiverMask = -1;

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    public static Camera mainCamera { get { return list.Count > 0 ? list[0].cachedCamera : null; } }

    // The camera of the event being handled; between events, the main UI camera.
    public static Camera currentCamera
    {
        get { return mCurrentCamera != null ? mCurrentCamera : mainCamera; }
        set { mCurrentCamera = value; }
    }

    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    // The first UI camera handles the touches: press on the collider under the finger, release, and click when released over it.
    void Update()
    {
        if (list.Count == 0 || list[0] != this || cachedCamera == null) return;
        // Only touches are read. NGUI's UICamera also turns mouse, keyboard and controller input
        // into events and sends hover and drag messages, which never arrive here.
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch t = Input.GetTouch(i);
            if (t.phase != TouchPhase.Began && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) continue;
            currentCamera = cachedCamera;
            RaycastHit hit;
            GameObject over = Physics.Raycast(cachedCamera.ScreenPointToRay(t.position), out hit, cachedCamera.farClipPlane, cachedCamera.cullingMask & eventReceiverMask)
                ? hit.collider.gameObject : null;
            GameObject down;
            if (t.phase == TouchPhase.Began)
            {
                pressed[t.fingerId] = over;
                Notify(over, "OnPress", true);
            }
            else if (pressed.TryGetValue(t.fingerId, out down))
            {
                pressed.Remove(t.fingerId);
                Notify(down, "OnPress", false);
                if (t.phase == TouchPhase.Ended && down != null && down == over) Notify(down, "OnClick", null);
            }
            currentCamera = null;
        }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    /// <summary>
    /// Only these two hooks exist. NGUI's listener also offers onHover, onDrag, onSelect and
    /// others.
    /// </summary>
    public VoidDelegate onClick;
    public BoolDelegate onPress;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UIButton : MonoBehaviour
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (current != null || !enabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class EventDelegate
{
    public delegate void Callback();

    readonly Callback mCallback;

    public EventDelegate(Callback call) { mCallback = call; }

    public bool Execute()
    {
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    /// <summary>
    /// Every entry stays in the list. NGUI removes one-shot delegates after running them.
    /// </summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) if (del != null) del.Execute();
    }
}

// Stand-in for 2D Toolkit's UI item (tk2dUIItem, tk2dUITouch): press, release, click and hover events, raised from its methods as the tk2d UI manager would.
using System;
using UnityEngine;

public struct tk2dUITouch
{
    public TouchPhase phase;
    public int fingerId;
    public Vector2 position;
    public Vector2 deltaPosition;
    public float deltaTime;

    public tk2dUITouch(TouchPhase phase, int fingerId, Vector2 position, Vector2 deltaPosition, float deltaTime)
    {
        this.phase = phase;
        this.fingerId = fingerId;
        this.position = position;
        this.deltaPosition = deltaPosition;
        this.deltaTime = deltaTime;
    }
}

public class tk2dUIItem : MonoBehaviour
{
    public GameObject sendMessageTarget;
    public string SendMessageOnDownMethodName = "";
    public string SendMessageOnUpMethodName = "";
    public string SendMessageOnClickMethodName = "";
    public string SendMessageOnReleaseMethodName = "";
    public bool registerPressFromChildren;
    public bool isHoverEnabled;
    public Transform[] editorExtraBounds = new Transform[0];
    public Transform[] editorIgnoreBounds = new Transform[0];

    public event Action OnDown, OnUp, OnClick, OnRelease, OnHoverOver, OnHoverOut;
    public event Action<tk2dUIItem> OnDownUIItem, OnUpUIItem, OnClickUIItem, OnReleaseUIItem, OnHoverOverUIItem, OnHoverOutUIItem;

    bool isPressed;
    bool isChildOfAnotherUIItem;
    tk2dUITouch touch;
    tk2dUIItem parentUIItem;

    public bool IsPressed { get { return isPressed; } }
    public tk2dUITouch Touch { get { return touch; } }
    public tk2dUIItem ParentUIItem { get { return parentUIItem; } }

    void Awake() { UpdateParent(); }

    public void UpdateParent()
    {
        parentUIItem = null;
        for (Transform t = transform.parent; t != null && parentUIItem == null; t = t.parent) parentUIItem = t.GetComponent<tk2dUIItem>();
        if (parentUIItem != null) parentUIItem.InternalSetIsChildOfAnotherUIItem(true);
    }

    public void ManuallySetParent(tk2dUIItem newParentUIItem) { parentUIItem = newParentUIItem; }
    public void RemoveParent() { parentUIItem = null; }
    public void InternalSetIsChildOfAnotherUIItem(bool state) { isChildOfAnotherUIItem = state; }
    public bool InternalGetIsChildOfAnotherUIItem() { return isChildOfAnotherUIItem; }

    public bool Press(tk2dUITouch touch) { return Press(touch, null); }

    public bool Press(tk2dUITouch touch, tk2dUIItem sentFromChild)
    {
        if (isPressed) return false;
        // A press passed up from a child that this item does not register ends here with false,
        // while 2D Toolkit's item still stores the touch, passes the press on to its own parent
        // and returns true.
        if (sentFromChild != null && !registerPressFromChildren) return false;
        isPressed = true;
        this.touch = touch;
        Raise(OnDown, OnDownUIItem, SendMessageOnDownMethodName);
        if (parentUIItem != null) parentUIItem.Press(touch, this);
        return true;
    }

    public void UpdateTouch(tk2dUITouch touch)
    {
        this.touch = touch;
        if (parentUIItem != null) parentUIItem.UpdateTouch(touch);
    }

    // The finger came up over the item: up, click, release.
    public void Release()
    {
        if (!isPressed) return;
        isPressed = false;
        Raise(OnUp, OnUpUIItem, SendMessageOnUpMethodName);
        Raise(OnClick, OnClickUIItem, SendMessageOnClickMethodName);
        Raise(OnRelease, OnReleaseUIItem, SendMessageOnReleaseMethodName);
        if (parentUIItem != null) parentUIItem.Release();
    }

    // The finger moved off the item: up and release, no click.
    public void Exit()
    {
        if (!isPressed) return;
        isPressed = false;
        Raise(OnUp, OnUpUIItem, SendMessageOnUpMethodName);
        Raise(OnRelease, OnReleaseUIItem, SendMessageOnReleaseMethodName);
    }

    public void CurrentOverUIItem(tk2dUIItem overUIItem)
    {
        if (overUIItem != this && !CheckIsUIItemChildOfMe(overUIItem)) Exit();
    }

    public bool CheckIsUIItemChildOfMe(tk2dUIItem uiItem)
    {
        for (tk2dUIItem p = uiItem != null ? uiItem.parentUIItem : null; p != null; p = p.parentUIItem) if (p == this) return true;
        return false;
    }

    public bool HoverOver(tk2dUIItem prevHover)
    {
        if (!isHoverEnabled) return false;
        if (prevHover == this || CheckIsUIItemChildOfMe(prevHover)) return true;
        Raise(OnHoverOver, OnHoverOverUIItem, null);
        return true;
    }

    public void HoverOut(tk2dUIItem currHoverButton)
    {
        if (!isHoverEnabled || currHoverButton == this || CheckIsUIItemChildOfMe(currHoverButton)) return;
        Raise(OnHoverOut, OnHoverOutUIItem, null);
    }

    public void SimulateClick()
    {
        // The click runs through Press and Release, so it sets IsPressed and can reach parent
        // items, while 2D Toolkit's SimulateClick raises the down, up, click and release events on
        // this item only, without pressing it.
        if (!isPressed) Press(new tk2dUITouch(TouchPhase.Began, 0, transform.position, Vector2.zero, 0f));
        Release();
    }

    void Raise(Action e, Action<tk2dUIItem> eItem, string message)
    {
        if (e != null) e();
        if (eItem != null) eItem(this);
        if (sendMessageTarget != null && !string.IsNullOrEmpty(message)) sendMessageTarget.SendMessage(message, this, SendMessageOptions.RequireReceiver);
    }
}

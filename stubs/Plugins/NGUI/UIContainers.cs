// Stand-in for NGUI's containers and controls named by the game and its Lua bindings (UIRoot, UIPanel, UIScrollView, UITable, UIGrid, UIInput, ...): data and callbacks, no layout engine.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;

    // As NGUI's fixed-size root: the UI spans 2 world units of height, so its units are the manual height's pixels.
    void Awake() { Update(); }
    void Update() { transform.localScale = Vector3.one * (2f / manualHeight); }
}

public class UIPanel : MonoBehaviour
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate Material OnCreateMaterial(UIWidget widget, Material mat);

    public int depth;
}

public class UIDrawCall : MonoBehaviour
{
    public delegate void OnCreateDrawCall(UIDrawCall dc, MeshFilter filter, MeshRenderer ren);
    public delegate void OnRenderCallback(Material mat);
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
}

public class UITable : MonoBehaviour
{
    public delegate void OnReposition();

    public OnReposition onReposition;

    public void Reposition() { if (onReposition != null) onReposition(); }
}

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();
}

public class UIInput : MonoBehaviour
{
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public string value = "";
}

public class UIToggle : MonoBehaviour
{
    public bool value;

    public delegate bool Validate(bool choice);
}

public class UIProgressBar : MonoBehaviour
{
    public delegate void OnDragFinished();
}

public class UIPopupList : MonoBehaviour
{
    public delegate void LegacyEvent(string val);
}

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);
}

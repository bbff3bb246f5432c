// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture) and NGUIText.Alignment: their data, no rendering.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
    public delegate bool HitCheck(Vector3 worldPos);

    public Color color = Color.white;
    public int width = 100;
    public int height = 100;

    public float alpha { get { return color.a; } set { color.a = value; } }

    /// <summary>
    /// This is empty here, while NGUI's base version snaps the widget's position to whole pixels.
    /// </summary>
    public virtual void MakePixelPerfect() { }

    public void Update() { }
}

public class UILabel : UIWidget
{
    public delegate string ModifierFunc(string s);

    public string text = "";
    public int fontSize = 16;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
    public Vector2 effectDistance = Vector2.one;
}

public class UISprite : UIWidget
{
    public string spriteName;
    public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
    public Material material;

    public override void MakePixelPerfect()
    {
        if (mainTexture == null) return;
        width = mainTexture.width;
        height = mainTexture.height;
    }
}

public static class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }
}

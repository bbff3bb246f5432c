// Stand-in for 2D Toolkit's text (tk2dTextMesh, tk2dFont, tk2dFontData): the text and font it would draw.
using UnityEngine;

public class tk2dFontData : MonoBehaviour
{
}

public class tk2dFont : MonoBehaviour
{
    public tk2dFontData data;
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
    public tk2dFontData font;
    public int SortingOrder;

    // Builds the mesh from text and font; there is no mesh here.
    public void Commit() { }
}

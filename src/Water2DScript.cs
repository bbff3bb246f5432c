/*
 * Scrolls this object's material texture offset by speed times frame time each frame, 0.01 UV per
 * second horizontally by default.
 */
using UnityEngine;

public class Water2DScript : MonoBehaviour
{

    Renderer rend;
    Material mat;
    public Vector2 speed = new Vector2(0.01f, 0f);

    void Awake()
    {
        rend = GetComponent<Renderer>();
        mat = rend.material;
    }

    void LateUpdate()
    {
        var offset = Time.deltaTime * speed;
        mat.mainTextureOffset += offset;
    }
}

// Stand-in for two rendering assets: 2D Dynamic Lights (DynamicLight2D.DynamicLight) and WavySprite; they draw nothing here.
using UnityEngine;

namespace DynamicLight2D
{
    public class DynamicLight : MonoBehaviour
    {
    }
}

public class WavySprite : MonoBehaviour
{
    public Texture2D texture;
}

// Stand-in for Unity's rendering components and assets: plain data holders, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>
        /// Always true here, where Unity reports whether the shader can run on the current graphics
        /// hardware.
        /// </summary>
        public bool isSupported { get { return true; } }

        public static Shader Find(string name)
        {
            Shader s;
            // Any name gives a shader, made on first request and shared afterwards, where Unity's
            // Shader.Find returns null for a shader it cannot find.
            if (!s_Shaders.TryGetValue(name, out s)) s_Shaders[name] = s = new Shader { name = name };
            return s;
        }

    }

    public class Material : Object
    {
        Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader { get; set; }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

        static T Get<T>(Dictionary<string, T> d, string name, T fallback) { T v; return d.TryGetValue(name, out v) ? v : fallback; }

        public void SetColor(string name, Color value) { m_Colors[name] = value; }
        public Color GetColor(string name) { return Get(m_Colors, name, Color.white); }
        public void SetFloat(string name, float value) { m_Floats[name] = value; }
        public void SetTextureOffset(string name, Vector2 value) { m_Offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(m_Offsets, name, Vector2.zero); }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_Colors = new Dictionary<string, Color>(mat.m_Colors);
            m_Floats = new Dictionary<string, float>(mat.m_Floats);
            m_Offsets = new Dictionary<string, Vector2>(mat.m_Offsets);
        }

        internal override Object CloneAsset()
        {
            var copy = (Material)base.CloneAsset();
            copy.CopyPropertiesFromMaterial(this);
            return copy;
        }
    }

    public class Mesh : Object
    {
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
    }

    public class Renderer : Component
    {
        [System.NonSerialized] Material m_Instance;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial;
        public int sortingOrder;


        // The renderer's own copy of its shared material, made on first use (as Unity does).
        public Material material
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = sharedMaterial != null ? new Material(sharedMaterial) : new Material(Shader.Find("Standard"));
                    m_Instance.name += " (Instance)";
                    sharedMaterial = m_Instance;
                }
                return m_Instance;
            }
            set { sharedMaterial = m_Instance = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component { }

    public sealed class SpriteRenderer : Renderer
    {
        Vector2? m_Size;

        public Sprite sprite;

        // The sprite's size unless one is set (sliced and tiled sprites).
        public Vector2 size
        {
            get { return m_Size ?? (sprite != null ? (Vector2)sprite.bounds.size : Vector2.one); }
            set { m_Size = value; }
        }
    }

    public sealed class TrailRenderer : Renderer
    {
        public Gradient colorGradient = new Gradient();
        /// <summary>
        /// Does nothing, as no trail points are kept, where Unity's Clear removes all points of the
        /// trail.
        /// </summary>
        public void Clear() { }
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
    }
}

// Stand-in for Unity's physics: colliders as boxes (their world bounds); Raycast tests rays against them.
// Nothing is simulated: no rigidbody motion and no collision or trigger messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        // The world bounds of a local box.
        internal Bounds WorldBounds(Vector3 center, Vector3 size)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector3 e = size * 0.5f;
            var b = new Bounds(m.MultiplyPoint3x4(center), Vector3.zero);
            for (int i = 0; i < 8; i++)
                b.Encapsulate(m.MultiplyPoint3x4(center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
            return b;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds { get { return WorldBounds(center, size); } }
    }


    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public override Bounds bounds
        {
            // Uses the box around the mesh's bounds, where Unity's MeshCollider is hit only on the
            // mesh's triangles; with no mesh it is a zero-size box at the object's position.
            get { return sharedMesh != null ? WorldBounds(sharedMesh.bounds.center, sharedMesh.bounds.size) : base.bounds; }
        }
    }

    public class Collision { }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Vector3 point { get; set; }
        public float distance { get; set; }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }

        // The nearest enabled collider on an active object in the layer mask whose world bounds the ray meets.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Object o in EngineHost.FindObjects(typeof(Collider)))
            {
                Collider c = (Collider)o;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
                // Tests the collider's world-aligned bounding box, not its shape: a rotated box is
                // hit anywhere inside the box enclosing its eight corners, where Unity tests the
                // collider itself.
                if (!c.bounds.IntersectRay(ray, out d) || d > maxDistance || d >= best) continue;
                best = d;
                Vector3 p = ray.GetPoint(d);
                hitInfo = new RaycastHit { collider = c, distance = d, point = p };
            }
            return hitInfo.collider != null;
        }

    }

    // ---- 2D ----

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        public virtual Bounds bounds { get { return new Bounds(transform.TransformPoint(offset), Vector3.zero); } }

        internal Bounds WorldBounds(Vector2 size)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector2 e = size * 0.5f;
            var b = new Bounds(m.MultiplyPoint3x4(offset), Vector3.zero);
            for (int i = 0; i < 4; i++)
                b.Encapsulate(m.MultiplyPoint3x4(offset + new Vector2((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y)));
            return b;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public override Bounds bounds { get { return WorldBounds(size); } }
    }


    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];
        public override Bounds bounds
        {
            get
            {
                if (points.Length == 0) return base.bounds;
                var b = new Bounds(transform.TransformPoint(points[0] + offset), Vector3.zero);
                foreach (Vector2 p in points) b.Encapsulate(transform.TransformPoint(p + offset));
                return b;
            }
        }
    }

    /// <summary>
    /// Takes the polygon's points and bounds here, where Unity's EdgeCollider2D derives from
    /// Collider2D directly.
    /// </summary>
    public class EdgeCollider2D : PolygonCollider2D { }

    // No physics is simulated: the velocity is only held.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Vector2 point { get; set; }
        public float distance { get; set; }
    }

    public static class Physics2D
    {
        // The nearest enabled 2D collider whose bounds (in x and y) the ray meets; a zero direction tests the point.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hit = new RaycastHit2D();
            float best = float.PositiveInfinity;
            bool point = direction.sqrMagnitude == 0f;
            var ray = new Ray(new Vector3(origin.x, origin.y, 0f), point ? Vector3.right : (Vector3)direction);
            foreach (Object o in EngineHost.FindObjects(typeof(Collider2D)))
            {
                Collider2D c = (Collider2D)o;
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // As in 3D, the axis-aligned box around the collider is tested rather than its
                // shape.
                Bounds b = c.bounds;
                b.center = new Vector3(b.center.x, b.center.y, 0f);
                b.extents = new Vector3(b.extents.x, b.extents.y, 1f);
                float d;
                if (point) { if (!b.Contains(ray.origin)) continue; d = 0f; }
                else if (!b.IntersectRay(ray, out d) || d > distance) continue;
                if (d >= best) continue;
                best = d;
                hit = new RaycastHit2D { collider = c, distance = d, point = ray.GetPoint(d) };
            }
            return hit;
        }
    }
}

/*
 * Gathers eleven ring colliders from X10 down to 1 and caches their bounds. It then places marker
 * objects under a new "Center" object at each ring's extents. Each frame it casts a ray from
 * startTrans toward endTtrans. It logs a score that falls off linearly with the hit's distance
 * from targetCenter, scaled by the outermost ring's radius.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BoundsInfo
{
    public Vector3 extents;
    public Vector3 size;
    public Vector3 center;
    public Vector3 min;
    public Vector3 max;
}

public class RingPointScore : MonoBehaviour
{
    public Transform targetCenter;

    public MeshCollider ringX10;
    public MeshCollider ring10;
    public MeshCollider ring9;
    public MeshCollider ring8;
    public MeshCollider ring7;
    public MeshCollider ring6;
    public MeshCollider ring5;
    public MeshCollider ring4;
    public MeshCollider ring3;
    public MeshCollider ring2;
    public MeshCollider ring1;

    /// <summary>
    /// Start appends to these lists. Index 0 is X10 and the last index is ring1 only if the lists
    /// start empty.
    /// </summary>
    public List<MeshCollider> ringList;
    /// <summary>
    /// These are world-space bounds captured once, so they do not follow rings that move later.
    /// </summary>
    public List<Bounds> boundsList;

    // Start is called before the first frame update
    void Start()
    {
        ringList.Add(ringX10);
        ringList.Add(ring10);
        ringList.Add(ring9);
        ringList.Add(ring8);
        ringList.Add(ring7);
        ringList.Add(ring6);
        ringList.Add(ring5);
        ringList.Add(ring4);
        ringList.Add(ring3);
        ringList.Add(ring2);
        ringList.Add(ring1);

        boundsList.Add(ringX10.bounds);
        boundsList.Add(ring10.bounds);
        boundsList.Add(ring9.bounds);
        boundsList.Add(ring8.bounds);
        boundsList.Add(ring7.bounds);
        boundsList.Add(ring6.bounds);
        boundsList.Add(ring5.bounds);
        boundsList.Add(ring4.bounds);
        boundsList.Add(ring3.bounds);
        boundsList.Add(ring2.bounds);
        boundsList.Add(ring1.bounds);

        GameObject center = new GameObject("Center");
        center.transform.position = targetCenter.position;

        GameObject ringX10Go = new GameObject("X10");
        ringX10Go.transform.parent = center.transform;
        // The X10 marker uses the full extents on all three axes, unlike the markers below.
        ringX10Go.transform.localPosition = ringList[0].bounds.extents;

        // Labels follow list order: i=1 (ring10) is named 10, and i=10 (ring1) is named 1.
        int score = 10;
        for (int i = 1; i < ringList.Count; i++)
        {
            GameObject x_y = new GameObject(score.ToString() + "_Y");
            x_y.transform.parent = center.transform;
            // Center has no rotation or scale, so these local offsets are world-axis half-sizes of
            // the axis-aligned bounds.
            x_y.transform.localPosition = new Vector3(0, ringList[i].bounds.extents.y, ringList[i].bounds.extents.z);

            GameObject x_x = new GameObject(score.ToString() + "_X");
            x_x.transform.parent = center.transform;
            x_x.transform.localPosition = new Vector3(ringList[i].bounds.extents.x, 0, 0);

            score--;
        }
    }

    public Transform startTrans;
    public Transform endTtrans;

    // Update is called once per frame
    void Update()
    {
        ray = new Ray(startTrans.position, (endTtrans.position - startTrans.position).normalized);
        // With unlimited range, any collider along the ray counts, not just the rings.
        if(Physics.Raycast(ray, out hitInfo, float.MaxValue))
        {
            
            var lastPoint = ringList.Count - 1;

            // Radius is the y/z extent length of ring1, the last list entry.
            Vector3 hitPointLocalPos = new Vector3(0, ringList[lastPoint].bounds.extents.y, ringList[lastPoint].bounds.extents.z);
            float hitPointLocalPos_V3Length = hitPointLocalPos.magnitude;

            float hitPoint_V3Length = Vector3.Distance(targetCenter.position, hitInfo.point);
            float hitPoint_LocalPos_Pro = 1000 / hitPointLocalPos_V3Length;
            // The score is 1000 minus distance times 1000/radius. For radius 1, a hit 0.25 away
            // scores 750, the edge scores 0, and beyond the edge goes negative.
            float score = 1000 - (hitPoint_V3Length * hitPoint_LocalPos_Pro);

            Debug.LogFormat("collider name: {0}, hit point: {1}, radius: {2}, hitRadius: {3}, score: {4}", hitInfo.collider.name, hitInfo.point, hitPointLocalPos_V3Length, hitPoint_V3Length, score);
        }
    }

    public Ray ray;
    public RaycastHit hitInfo;

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.cyan;
        // Shows the ray from the last Update, stretched to an effectively endless line.
        Gizmos.DrawRay(ray.origin, ray.direction * float.MaxValue);
    }
}

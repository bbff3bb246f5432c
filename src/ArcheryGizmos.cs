/*
 * Draws scene-view gizmos that link two transforms found by hierarchy path. Each pass fills in any
 * unset reference and draws a red line between the two. When lineLength is longer than their
 * distance, it also draws three colored lines toward a point along their direction.
 */
using UnityEngine;

public class ArcheryGizmos : MonoBehaviour
{
    public Transform startPos;
    public Transform endPos;

    public Vector3 dir;
    /// <summary>
    /// At the default of 0 the extra lines are never drawn, because a distance is never negative.
    /// </summary>
    public float lineLength = 0;

    /// <summary>
    /// GameObject.Find reads '/' as a parent/child path, so every object along the path must exist
    /// and be active.
    /// </summary>
    public string startPosSearchPath = "CameraFore/FovCamera";
    public string endPosSearchPath = "CameraFore/Root/ShooterRoot/arm01(Clone)/SetType001_bow(Clone)/SetType001_bow/Dummy_SetType001_bow/Dummy001/Bone011/SetType001_crosshair(Clone)/CrosshairCenter";

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDrawGizmos()
    {
        // The search runs only while the reference is unset or destroyed, so a found transform is
        // not searched for on every repaint.
        if(!startPos)
        {
            GameObject startPosGO = GameObject.Find(startPosSearchPath);
            if(startPosGO)
            {
                startPos = startPosGO.transform;
            }
        }

        if (!endPos)
        {
            GameObject endPosGO = GameObject.Find(endPosSearchPath);
            if (endPosGO)
            {
                endPos = endPosGO.transform;
            }
        }

        if (!startPos || !endPos) return;

        Gizmos.color = Color.red;
        Gizmos.DrawLine(endPos.position, startPos.position);

        var distance = Vector3.Distance(endPos.position, startPos.position);
        if(lineLength > distance)
        {
            // Only recomputed when the extra lines draw, so the inspector keeps the last value
            // otherwise.
            dir = (endPos.position - startPos.position).normalized;

            Gizmos.color = Color.cyan;
            // dir * lineLength is a position measured from the world origin, not from either
            // transform. The cyan, green and yellow lines therefore all end at that same point.
            Gizmos.DrawLine(startPos.position, dir * lineLength);

            Gizmos.color = Color.green;
            Gizmos.DrawLine(endPos.position, dir * lineLength);

            Gizmos.color = Color.yellow;
            Gizmos.DrawLine(Vector3.zero, dir * lineLength);
        }
    }
}

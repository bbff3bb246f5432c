/*
 * Each frame, when both transforms are set, stores the distance between them and probes this
 * object's own position on the Default layer with a 2D raycast; when no collider is found there,
 * it logs an error that includes that distance.
 */
using UnityEngine;

namespace BraveRix.Electric
{
    public class ActionToPlayerTest : MonoBehaviour
    {
        public Transform action = null;
        public Transform player = null;

        public float distance;

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            if (action && player)
            {
                distance = Vector3.Distance(action.position, player.position);
                CheckRaycastWhileMovement();
            }
        }

        // 检测两个物体是否有障碍物
        void CheckRaycastWhileMovement()
        {
            int mask = LayerMask.GetMask("Default");
            string TAG1 = "Tag 1";
            string TAG2 = "Tag 2";
            string TAG3 = "Tag 0";
		
            Vector3 checkPosition = this.transform.position;
            // A zero direction makes the ray test only its starting point, so hit reports a
            // Default-layer collider overlapping this object's position.
            RaycastHit2D hit = Physics2D.Raycast(checkPosition, Vector2.zero, float.PositiveInfinity, mask);
            if (hit.collider != null)
            {
                if (hit.collider.CompareTag(TAG1) || hit.collider.CompareTag(TAG2))
                {
                }
                else if (hit.collider.CompareTag(TAG3))
                {
                }
            }
            else
            {
                Debug.LogError(string.Format("Die {0}", distance));
            }
        }
    }
}

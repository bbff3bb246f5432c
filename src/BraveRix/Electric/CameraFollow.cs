using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// Keeps the camera on its target, turning and zooming it smoothly to what the player asks.
    /// Zoom is the camera's orthographic size, angle its rotation in degrees.
    /// </summary>
    public class CameraFollow : MonoBehaviour
    {
        public static CameraFollow instance;

        public Transform target;
        /// <summary>
        /// How fast the camera closes in on its target, angle and zoom (per second).
        /// </summary>
        public float smooth = 5;

        private Camera cam;
        private Vector3 offset;
        private float angle, targetAngle;
        private float targetZoom;

        void Awake()
        {
            instance = this;
            cam = GetComponent<Camera>();
            if (cam != null) targetZoom = cam.orthographicSize;
        }

        /// <summary>
        /// Puts the camera on its target at once, keeping its distance in z; the current track's
        /// smoothCam sets how fast it follows.
        /// </summary>
        public void Init()
        {
            if (Config.curTrack != null && Config.curTrack.smoothCam > 0) smooth = Config.curTrack.smoothCam;
            offset = new Vector3(0, 0, transform.position.z - target.position.z);
            transform.position = target.position + offset;
        }

        public void SetZoom(float zoom, bool immediately)
        {
            targetZoom = zoom;
            if (immediately && cam != null) cam.orthographicSize = zoom;
        }

        public void SetRotate(float angle, float zoom)
        {
            targetAngle = angle;
            targetZoom = zoom;
        }

        /// <summary>
        /// Turns the camera angle degrees further and zooms to zoom.
        /// </summary>
        public void Change(float zoom, float angle)
        {
            SetRotate(targetAngle + angle, zoom);
        }

        void LateUpdate()
        {
            if (target == null) return;
            float t = Mathf.Clamp01(smooth * Time.deltaTime);
            transform.position = Vector3.Lerp(transform.position, target.position + offset, t);
            angle = Mathf.LerpAngle(angle, targetAngle, t);
            transform.SetRotation2D(angle);
            if (cam != null) cam.orthographicSize = Mathf.Lerp(cam.orthographicSize, targetZoom, t);
        }
    }
}

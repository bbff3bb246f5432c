/*
 * Extension methods on Unity's Transform that read or overwrite single position, scale and
 * rotation components without the caller building a whole Vector3 or Quaternion. Each single-axis
 * setter copies the current vector, changes one field and assigns the vector back, because
 * Transform's properties return struct copies whose fields can't be assigned in place. The 2D
 * rotation helpers read or write only the z Euler angle.
 */
using UnityEngine;

namespace BraveRix.Electric
{
    public static class TransformExtensions
    {
        //Position
        public static Vector3 GetPosition(this Transform tf)
        {
            return tf.position;
        }

        public static float GetPosX(this Transform tf)
        {
            return tf.position.x;
        }

        public static float GetPosY(this Transform tf)
        {
            return tf.position.y;
        }

        public static float GetLocalPosY(this Transform tf)
        {
            return tf.localPosition.y;
        }
        public static void SetPosition(this Transform tf, Vector3 pos, Space space = Space.World)
        {
            if (space == Space.World)
                tf.position = pos;
            else
                tf.localPosition = pos;
        }
        /// <summary>
        /// Unlike the single-axis setters, this overload always writes z, so leaving it out moves
        /// the object to world z = 0 rather than keeping its current depth.
        /// </summary>
        public static void SetPosition(this Transform tf, float x, float y, float z = 0)
        {
            Vector3 p = tf.position;
            p.x = x;
            p.y = y;
            p.z = z;
            tf.position = p;
        }
        /// <summary>
        /// SetX and SetY work in world space, while SetLocalY and SetLocalZ below work relative to
        /// the parent.
        /// </summary>
        public static void SetX(this Transform tf, float x)
        {
            Vector3 p = tf.position;
            p.x = x;
            tf.position = p;
        }
        public static void SetY(this Transform tf, float y)
        {
            Vector3 p = tf.position;
            p.y = y;
            tf.position = p;
        }
        public static void SetLocalPosition(this Transform tf, Vector3 pos)
        {
            tf.localPosition = pos;
        }
        public static void SetLocalY(this Transform tf, float y)
        {
            Vector3 p = tf.localPosition;
            p.y = y;
            tf.localPosition = p;
        }
        public static void SetLocalZ(this Transform tf, float z)
        {
            Vector3 p = tf.localPosition;
            p.z = z;
            tf.localPosition = p;
        }

        //Scale
        public static Vector3 GetScale(this Transform tf)
        {
            return tf.localScale;
        }
        public static float GetScaleX(this Transform tf)
        {
            return tf.localScale.x;
        }
        public static float GetScaleY(this Transform tf)
        {
            return tf.localScale.y;
        }
        public static void SetScale(this Transform tf, float scale)
        {
            // Uniform scale on all three axes, e.g. 2 gives (2, 2, 2).
            tf.localScale = Vector3.one * scale;
        }
        public static void SetScale(this Transform tf, Vector3 scale)
        {
            tf.localScale = scale;
        }
        public static void SetScaleX(this Transform tf, float x)
        {
            Vector3 p = tf.localScale;
            p.x = x;
            tf.localScale = p;
        }
        public static void SetScaleY(this Transform tf, float y)
        {
            Vector3 p = tf.localScale;
            p.y = y;
            tf.localScale = p;
        }
        public static void SetScale(this Transform tf, float x, float y)
        {
            // The z scale is reset to 1 and not kept from the current scale.
            tf.localScale = new Vector3(x, y, 1);
        }

        //Rotation
        public static Vector3 GetRotation(this Transform tf)
        {
            // World-space Euler angles as Unity reports them, each in the range 0 to 360.
            return tf.rotation.eulerAngles;
        }
        public static void SetRotation(this Transform tf, Vector3 rot, Space space = Space.World)
        {
            // Only Space.Self selects the local rotation; Space.World sets the world rotation.
            if (space == Space.Self)
                tf.localRotation = Quaternion.Euler(rot);
            else
                tf.rotation = Quaternion.Euler(rot);
        }
        public static float GetRotation2D(this Transform tf, Space space = Space.World)
        {
            float rotation = 0;
            if (space == Space.World)
                rotation = tf.rotation.eulerAngles.z;
            else
                rotation = tf.localRotation.eulerAngles.z;

            // Shifts Unity's 0 to 360 z angle into a signed range from -180 up to 180: 270 becomes
            // -90, 90 stays 90, and 180 becomes -180.
            if (rotation >= 180)
                rotation -= 360;

            return rotation;
        }
        public static void SetRotation2D(this Transform tf, float rot, Space space = Space.World)
        {
            // The rotation is built from (0, 0, rot), so any existing x and y rotation is replaced
            // by zero.
            if (space == Space.Self)
                tf.localRotation = Quaternion.Euler(Vector3.forward * rot);
            else
                tf.rotation = Quaternion.Euler(Vector3.forward * rot);
        }
    }
}

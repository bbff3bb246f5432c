using System;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// One step of the map code: what the road does at a note, and where the player must be.
    /// </summary>
    [Serializable]
    public class PlayerState
    {
        public MapType mapType;
        /// <summary>
        /// Seconds from the start of the song.
        /// </summary>
        public float atTime;
        public bool isJump;
        public bool isSmall;
        public bool isCamera;
        public bool isStar;
        /// <summary>
        /// World position of the tile, set when the tile is placed.
        /// </summary>
        public Vector3 point;
        /// <summary>
        /// Index of the tile in the map.
        /// </summary>
        public int index;

        public void CopyTo(PlayerState other)
        {
            other.mapType = mapType;
            other.atTime = atTime;
            other.isJump = isJump;
            other.isSmall = isSmall;
            other.isCamera = isCamera;
            other.isStar = isStar;
            other.point = point;
            other.index = index;
        }

        public Vector3 GetVelocity()
        {
            return GetVelocity((int)mapType);
        }

        /// <summary>
        /// The heading in degrees measured from the left, so that the direction is (-cos, sin):
        /// 90 is up, 45 up-left and 135 up-right. Types that are no direction head up.
        /// </summary>
        public float GetRotate()
        {
            switch (mapType)
            {
                case MapType.LEFTUP: return 45;
                case MapType.RIGHTUP: return 135;
                case MapType.LEFT: return 0;
                case MapType.RIGHT: return 180;
                case MapType.DOWN: return 270;
                default: return 90;
            }
        }

        /// <summary>
        /// Unit direction of a map type, the same as GetRotate gives.
        /// </summary>
        public static Vector3 GetVelocity(int mapType)
        {
            const float d = 0.70710678f;
            switch ((MapType)mapType)
            {
                case MapType.LEFTUP: return new Vector3(-d, d, 0);
                case MapType.RIGHTUP: return new Vector3(d, d, 0);
                case MapType.LEFT: return Vector3.left;
                case MapType.RIGHT: return Vector3.right;
                case MapType.DOWN: return Vector3.down;
                default: return Vector3.up;
            }
        }
    }
}

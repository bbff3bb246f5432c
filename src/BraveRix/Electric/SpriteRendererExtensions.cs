using UnityEngine;

namespace BraveRix.Electric
{
    public static class SpriteRendererExtensions
    {
        /// <summary>
        /// Sets the height of a sliced or tiled sprite, keeping its width.
        /// </summary>
        public static void SetSizeY(this SpriteRenderer sr, float y)
        {
            Vector2 size = sr.size;
            size.y = y;
            sr.size = size;
        }
    }
}

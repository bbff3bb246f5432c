using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// The scene's background colour holder, found by Helper; nothing calls it yet.
    /// </summary>
    public class BGColorHelper : MonoBehaviour
    {
    }
}

// Stand-in for small engine parts: Gizmos and GUI (nothing drawn), UnityException, UnityAction, UI.Text,
// and the namespaces the scripts import without using.
using System;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
    }

    public static class GUI
    {
        // No GUI is drawn, so no button is ever pressed.
        public static bool Button(Rect position, string text) { return false; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}

// Imported by the scripts, nothing used: a namespace exists in an assembly only through a type.
namespace UnityEngine.EventSystems { internal static class Imported { } }

namespace UnityEngine.iOS { internal static class Imported { } }

namespace UnityEditor { internal static class Imported { } }

// Stand-in for UnityEngine.Debug: lines go to the console and to EngineHost.Log.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { EngineHost.WriteLog("Log: " + (message ?? "Null")); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { EngineHost.WriteLog("Warning: " + message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { EngineHost.WriteLog("Error: " + message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        /// <summary>
        /// The context argument is ignored, and the stack trace goes only to the console, not into
        /// EngineHost.Log; Unity's log entry carries the trace and the context object.
        /// </summary>
        public static void LogException(Exception exception, Object context)
        {
            EngineHost.WriteLog("Exception: " + exception.GetType().FullName + ": " + exception.Message);
            Console.WriteLine(exception.StackTrace);
        }

        // No renderer: lines and rays are not drawn.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}

// Stand-in for UnityEngine.Application, Screen, QualitySettings and SystemInfo (paths and sizes from Settings).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum ScreenOrientation
    {
        Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum QualityLevel { Fastest = 0, Fast = 1, Simple = 2, Good = 3, Beautiful = 4, Fantastic = 5 }

    public static class Application
    {
        public static RuntimePlatform platform { get { return Settings.Platform; } }
        public static string dataPath { get { return Settings.DataPath.Replace('\\', '/'); } }
        public static string streamingAssetsPath { get { return dataPath + "/StreamingAssets"; } }
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(Settings.PersistentDataPath);
                return Settings.PersistentDataPath.Replace('\\', '/');
            }
        }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This always reports a local-area network, unlike Unity, which reports the device's
        /// actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        // Tells the host (EngineHost.QuitRequested).
        public static void Quit() { EngineHost.QuitRequested = true; }

        internal static void Reset() { targetFrameRate = -1; }
    }

    public static class Screen
    {
        static int s_Width = -1, s_Height;
        static ScreenOrientation s_Orientation;

        static void Init()
        {
            if (s_Width >= 0) return;
            s_Width = Settings.ScreenWidth;
            s_Height = Settings.ScreenHeight;
            s_Orientation = s_Width >= s_Height ? ScreenOrientation.LandscapeLeft : ScreenOrientation.Portrait;
        }

        /// <summary>
        /// Width and height come from Settings on first read, not from a real display as in Unity.
        /// </summary>
        public static int width { get { Init(); return s_Width; } }
        public static int height { get { Init(); return s_Height; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        // Turning the device between landscape and portrait swaps the screen's width and height.
        public static ScreenOrientation orientation
        {
            get { Init(); return s_Orientation; }
            set
            {
                Init();
                s_Orientation = value;
                bool portrait = value == ScreenOrientation.Portrait || value == ScreenOrientation.PortraitUpsideDown;
                bool landscape = value == ScreenOrientation.LandscapeLeft || value == ScreenOrientation.LandscapeRight;
                if ((portrait && s_Width > s_Height) || (landscape && s_Height > s_Width))
                {
                    int w = s_Width;
                    s_Width = s_Height;
                    s_Height = w;
                }
            }
        }


        internal static void Reset()
        {
            s_Width = -1;
            sleepTimeout = SleepTimeout.SystemSetting;
            autorotateToPortrait = autorotateToPortraitUpsideDown = autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
        }
    }

    public static class QualitySettings
    {
        /// <summary>
        /// This is a fixed list of six levels, unlike Unity, which takes the names from the
        /// project's quality settings.
        /// </summary>
        public static string[] names { get { return new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" }; } }
        public static int vSyncCount { get; set; } = 1;
        static int s_Level = 3;

        public static int GetQualityLevel() { return s_Level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_Level = Mathf.Clamp(index, 0, names.Length - 1); }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// deviceModel is a fixed text and deviceUniqueIdentifier is built from the machine name,
        /// unlike Unity, which reports the hardware's own model and identifier.
        /// </summary>
        public static string deviceModel { get { return "Stand-in device"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceUniqueIdentifier { get { return "standin-" + Environment.MachineName.ToLowerInvariant(); } }
        public static bool supportsImageEffects { get { return true; } }
    }
}

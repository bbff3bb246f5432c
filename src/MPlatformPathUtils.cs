using UnityEngine;

/// <summary>
/// Platform paths for WWW.
/// </summary>
public static class MPlatformPathUtils
{
    /// <summary>
    /// The StreamingAssets folder as a URL that WWW opens, ending in "/". On Android it is already
    /// a URL (inside the APK); elsewhere it is a folder and gets "file://".
    /// </summary>
    public static string GetStreamPath()
    {
        string path = Application.streamingAssetsPath;
        if (!path.Contains("://"))
        {
            path = "file://" + path;
        }
        return path + "/";
    }
}

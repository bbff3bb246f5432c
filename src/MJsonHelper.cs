using UnityEngine;

/// <summary>
/// Reads the shop server's JSON replies into their [Serializable] classes, nested objects
/// included.
/// </summary>
public static class MJsonHelper
{
    public static T Deserialize<T>(string json)
    {
        return JsonUtility.FromJson<T>(json);
    }
}

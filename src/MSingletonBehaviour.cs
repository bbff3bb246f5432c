using UnityEngine;

/// <summary>
/// One instance of T per game. The first use of mInstance (or CreateInstance) creates its
/// GameObject, which survives scene loads.
/// </summary>
public class MSingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T mInstance
    {
        get
        {
            // A destroyed instance compares equal to null, so it is made again.
            if (_instance == null)
            {
                CreateInstance();
            }
            return _instance;
        }
    }

    public static T CreateInstance()
    {
        if (_instance == null)
        {
            GameObject go = new GameObject(typeof(T).Name);
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<T>();
        }
        return _instance;
    }
}

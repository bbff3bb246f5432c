/*
 * Keeps one shared MonoBehaviour of type T. Instance returns the cached component, or else one
 * found in the loaded scenes, or else a fresh T on a new GameObject named "S-" plus the type name.
 * Awake runs Init only when no instance is cached or this is the cached one, and destroys the
 * GameObject of any other copy. OnApplicationQuit clears the cached reference.
 */
using UnityEngine;

namespace BraveRix
{
    public class UnityMonoSingleton<T> : MonoBehaviour where T : UnityMonoSingleton<T>
    {
        protected static T m_Instance;
        protected bool isInited = false;

        public static T Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = FindObjectOfType<T>();
                    if (m_Instance == null)
                    {
                        m_Instance = new GameObject("S-" + typeof(T).ToString(), typeof(T)).GetComponent<T>();
                    }
                }
                return m_Instance;
            }
        }

        protected virtual void Awake()
        {
            if (m_Instance == null || m_Instance == this)
            {
                Init();
                m_Instance = this as T;
            }
            else if (m_Instance != this)
            {
                Destroy(gameObject);
            }
        }

        protected virtual void Init()
        {
        }

        protected virtual void OnApplicationQuit()
        {
            m_Instance = null;
        }
    }
}

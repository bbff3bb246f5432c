/*
 * Gives one lazily created shared instance of T, built by new T() the first time Instance is read
 * while the field is still null.
 */
using UnityEngine;

namespace BraveRix
{
    public class Singleton<T> where T : new()
    {
        protected static T m_Instance;
        protected Singleton() { }

        public static T Instance
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new T();
                }
                return m_Instance;
            }
        }
    }
}

using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Reads a JSON array (a config table) with JsonUtility, which only reads objects, by wrapping it.
    /// </summary>
    public class JsonHelper
    {
        public static T[] FromJson<T>(string json)
        {
            return JsonUtility.FromJson<Wrapper<T>>("{\"Items\":" + json + "}").Items;
        }

        [Serializable]
        private class Wrapper<T>
        {
            public T[] Items;
        }
    }
}

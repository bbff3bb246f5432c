/*
 * Two static maps are kept: idle copies per prefab, and each handed-out copy back to its prefab.
 * Spawn moves a copy out of the first map and records it in the second, and Recycle reverses that.
 * RecycleAll takes a snapshot of the second map before recycling, so the dictionary is not changed
 * while it is being enumerated. The Component overloads only forward to the GameObject ones, and
 * Spawn<T> returns GetComponent<T> of the copy.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Electric
{
    /// <summary>
    /// Reuses copies of a prefab: CreatePool makes inactive copies ahead, Spawn hands out an
    /// active one (making more when none is free), Recycle puts one back and RecycleAll puts back
    /// every copy of a prefab. An object that no pool spawned is destroyed by Recycle.
    /// </summary>
    public static class ObjectPoolExtensions
    {
        /// <summary>
        /// Idle, inactive copies per prefab; Spawn takes them from the end of the list.
        /// </summary>
        static Dictionary<GameObject, List<GameObject>> pooledObjects = new Dictionary<GameObject, List<GameObject>>();
        /// <summary>
        /// Maps each active copy to the prefab it came from, so Recycle can find the right list; a
        /// copy missing from this map is destroyed instead.
        /// </summary>
        static Dictionary<GameObject, GameObject> spawnedObjects = new Dictionary<GameObject, GameObject>();

        public static void CreatePool<T>(this T prefab, int initialPoolSize) where T : Component
        {
            CreatePool(prefab.gameObject, initialPoolSize);
        }

        public static void CreatePool(this GameObject prefab, int initialPoolSize)
        {
            List<GameObject> list;
            if (!pooledObjects.TryGetValue(prefab, out list))
            {
                list = new List<GameObject>();
                pooledObjects.Add(prefab, list);
            }
            // This only tops the list up: asking for 5 when 3 idle copies exist makes 2 more, and
            // a smaller size removes none.
            while (list.Count < initialPoolSize)
            {
                GameObject obj = Object.Instantiate(prefab);
                obj.SetActive(false);
                list.Add(obj);
            }
        }

        public static T Spawn<T>(this T prefab) where T : Component
        {
            return Spawn(prefab.gameObject).GetComponent<T>();
        }

        public static GameObject Spawn(this GameObject prefab)
        {
            GameObject obj = null;
            List<GameObject> list;
            if (pooledObjects.TryGetValue(prefab, out list))
            {
                // Copies destroyed while out of the pool are left behind.
                while (obj == null && list.Count > 0)
                {
                    obj = list[list.Count - 1];
                    list.RemoveAt(list.Count - 1);
                }
            }
            // When there is no pool or no live idle copy, a fresh copy is made; it is still
            // recorded below, so Recycle starts a pool for that prefab.
            if (obj == null)
                obj = Object.Instantiate(prefab);
            obj.SetActive(true);
            spawnedObjects[obj] = prefab;
            return obj;
        }

        public static void Recycle<T>(this T obj) where T : Component
        {
            Recycle(obj.gameObject);
        }

        public static void Recycle(this GameObject obj)
        {
            GameObject prefab;
            if (spawnedObjects.TryGetValue(obj, out prefab))
            {
                spawnedObjects.Remove(obj);
                List<GameObject> list;
                if (!pooledObjects.TryGetValue(prefab, out list))
                {
                    list = new List<GameObject>();
                    pooledObjects.Add(prefab, list);
                }
                // Unparenting moves the idle copy to the scene root, so destroying its former
                // parent does not take it along.
                obj.transform.SetParent(null, false);
                obj.SetActive(false);
                list.Add(obj);
            }
            else
                Object.Destroy(obj);
        }

        public static void RecycleAll<T>(this T prefab) where T : Component
        {
            RecycleAll(prefab.gameObject);
        }

        public static void RecycleAll(this GameObject prefab)
        {
            var spawned = new List<GameObject>();
            foreach (var item in spawnedObjects)
            {
                if (item.Value == prefab)
                    spawned.Add(item.Key);
            }
            foreach (var obj in spawned)
                Recycle(obj);
        }
    }
}

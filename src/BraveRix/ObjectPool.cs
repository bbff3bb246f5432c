using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// A pool of plain GameObject clones of a prefab under one parent. Spawn activates a free clone
    /// (making one when none is free); the optional actions run on each spawn and despawn.
    /// </summary>
    public class ObjectPool
    {
        private GameObject m_Prefab;
        private Transform m_Parent;
        private Action<GameObject> m_SpawnAction;
        private Action<GameObject> m_DespawnAction;
        private Stack<GameObject> m_FreeStack = new Stack<GameObject>();
        private List<GameObject> m_ActiveList = new List<GameObject>();

        public ObjectPool(GameObject prefab, Transform parent) : this(prefab, parent, null, null)
        {
        }

        public ObjectPool(GameObject prefab, Transform parent, Action<GameObject> spawnAction, Action<GameObject> despawnAction)
        {
            m_Prefab = prefab;
            m_Parent = parent;
            m_SpawnAction = spawnAction;
            m_DespawnAction = despawnAction;
        }

        /// <summary>
        /// The number of spawned objects.
        /// </summary>
        public int Count
        {
            get { return m_ActiveList.Count; }
        }

        /// <summary>
        /// Makes count free clones ahead of use.
        /// </summary>
        public void Allocate(int count)
        {
            for (int i = 0; i < count; i++)
            {
                GameObject go = UnityEngine.Object.Instantiate(m_Prefab, m_Parent);
                go.SetActive(false);
                m_FreeStack.Push(go);
            }
        }

        /// <summary>
        /// Destroys up to count free clones.
        /// </summary>
        public void DeAllocate(int count)
        {
            for (int i = 0; i < count && m_FreeStack.Count > 0; i++)
            {
                UnityEngine.Object.Destroy(m_FreeStack.Pop());
            }
        }

        public GameObject Spawn()
        {
            if (m_FreeStack.Count == 0)
            {
                Allocate(1);
            }
            GameObject go = m_FreeStack.Pop();
            go.SetActive(true);
            m_ActiveList.Add(go);
            if (m_SpawnAction != null)
            {
                m_SpawnAction(go);
            }
            return go;
        }

        public GameObject Spawn(Vector3 position)
        {
            GameObject go = Spawn();
            go.transform.position = position;
            return go;
        }

        public void Despawn(GameObject go)
        {
            if (m_ActiveList.Remove(go))
            {
                go.SetActive(false);
                m_FreeStack.Push(go);
                if (m_DespawnAction != null)
                {
                    m_DespawnAction(go);
                }
            }
        }

        /// <summary>
        /// Despawns every spawned object; with deAllocate they are destroyed instead of kept free.
        /// </summary>
        public void DespawnAllActiveObjects(bool deAllocate = false)
        {
            while (m_ActiveList.Count > 0)
            {
                GameObject go = m_ActiveList[m_ActiveList.Count - 1];
                Despawn(go);
                if (deAllocate)
                {
                    UnityEngine.Object.Destroy(m_FreeStack.Pop());
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// A pool of clones of a template, each wrapped in an IPoolObject. Spawn activates a free clone
    /// (making a new one when none is free) and Despawn deactivates it again.
    /// </summary>
    public class ObjectPoolEx
    {
        private GameObject m_Template;
        private Transform m_Parent;
        private Func<IPoolObject> m_Create;
        private Action<IPoolObject> m_SpawnAction;
        private Action<IPoolObject> m_DespawnAction;
        private Stack<IPoolObject> m_FreeStack = new Stack<IPoolObject>();
        private int m_Count;

        public ObjectPoolEx(GameObject template, Transform parent, int count, Func<IPoolObject> create)
            : this(template, parent, count, create, null, null)
        {
        }

        /// <summary>
        /// Makes count clones under parent at once. The actions (may be null) run on each spawn and
        /// despawn.
        /// </summary>
        public ObjectPoolEx(GameObject template, Transform parent, int count, Func<IPoolObject> create,
            Action<IPoolObject> spawnAction, Action<IPoolObject> despawnAction)
        {
            m_Template = template;
            m_Parent = parent;
            m_Create = create;
            m_SpawnAction = spawnAction;
            m_DespawnAction = despawnAction;
            for (int i = 0; i < count; i++)
            {
                m_FreeStack.Push(CreateObject());
            }
        }

        /// <summary>
        /// The number of spawned objects not yet despawned.
        /// </summary>
        public int Count
        {
            get { return m_Count; }
        }

        public T Spawn<T>() where T : class, IPoolObject
        {
            IPoolObject poolObject = m_FreeStack.Count > 0 ? m_FreeStack.Pop() : CreateObject();
            poolObject.PoolObject.SetActive(true);
            m_Count++;
            if (m_SpawnAction != null)
            {
                m_SpawnAction(poolObject);
            }
            return (T)poolObject;
        }

        /// <summary>
        /// An object that is already despawned is left alone.
        /// </summary>
        public void Despawn(IPoolObject poolObject)
        {
            if (!poolObject.PoolObject.activeSelf)
            {
                return;
            }
            poolObject.PoolObject.SetActive(false);
            m_Count--;
            m_FreeStack.Push(poolObject);
            if (m_DespawnAction != null)
            {
                m_DespawnAction(poolObject);
            }
        }

        private IPoolObject CreateObject()
        {
            GameObject clone = UnityEngine.Object.Instantiate(m_Template, m_Parent);
            clone.SetActive(false);
            IPoolObject poolObject = m_Create();
            poolObject.PoolObject = clone;
            poolObject.ObjectPool = this;
            poolObject.Awake();
            return poolObject;
        }
    }
}

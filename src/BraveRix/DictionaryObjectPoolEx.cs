using System;
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// ObjectPoolEx pools by name; the indexer gives null for a name without a pool.
    /// </summary>
    public class DictionaryObjectPoolEx
    {
        private Dictionary<string, ObjectPoolEx> m_PoolDict = new Dictionary<string, ObjectPoolEx>();

        public ObjectPoolEx this[string name]
        {
            get
            {
                ObjectPoolEx pool;
                m_PoolDict.TryGetValue(name, out pool);
                return pool;
            }
        }

        /// <summary>
        /// The pool starts empty and makes its clones as they are spawned.
        /// </summary>
        public void AddObjectPool(string name, GameObject prefab, Transform parent, Action<IPoolObject> spawnAction,
            Action<IPoolObject> despawnAction, Func<IPoolObject> create)
        {
            m_PoolDict.Add(name, new ObjectPoolEx(prefab, parent, 0, create, spawnAction, despawnAction));
        }
    }
}

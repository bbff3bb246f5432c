using System.Collections.Generic;
using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// ObjectPool pools by name; the indexer gives null for a name without a pool.
    /// </summary>
    public class DictionaryObjectPool
    {
        private Dictionary<string, ObjectPool> m_PoolDict = new Dictionary<string, ObjectPool>();

        public ObjectPool this[string name]
        {
            get
            {
                ObjectPool pool;
                m_PoolDict.TryGetValue(name, out pool);
                return pool;
            }
        }

        /// <summary>
        /// The pool starts with count free clones.
        /// </summary>
        public void AddObjectPool(string name, GameObject prefab, Transform parent, int count)
        {
            var pool = new ObjectPool(prefab, parent);
            pool.Allocate(count);
            m_PoolDict.Add(name, pool);
        }
    }
}

using UnityEngine;

namespace BraveRix
{
    /// <summary>
    /// An object an ObjectPoolEx hands out: the pool sets PoolObject (its clone) and ObjectPool, then
    /// calls Awake once when the clone is made.
    /// </summary>
    public interface IPoolObject
    {
        GameObject PoolObject { get; set; }

        ObjectPoolEx ObjectPool { get; set; }

        void Awake();
    }
}

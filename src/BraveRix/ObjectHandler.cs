/*
 * Builds two named pools, "squares" and "spheres", in Start from the first two prefabs in gos
 * under this transform, passing 100 to each. Every frame it then spawns one of each at this
 * position while that pool's Count is below numberstospawn.
 */
using UnityEngine;

namespace BraveRix
{
    public class ObjectHandler : MonoBehaviour
    {
        private DictionaryObjectPool _objectpool;

        [SerializeField] private GameObject[] gos;
        [SerializeField] private int numberstospawn = 1000;
      
        void Start()
        {
            _objectpool = new DictionaryObjectPool();
            _objectpool.AddObjectPool("squares", gos[0], transform, 100);
            _objectpool.AddObjectPool("spheres", gos[1], transform, 100);
          
        }

        void Update()
        {
            if (_objectpool["spheres"].Count < numberstospawn)
            {
                _objectpool["spheres"].Spawn(transform.position);
            }

            if (_objectpool["squares"].Count < numberstospawn)
            {
                _objectpool["squares"].Spawn(transform.position);
            }
        }
    }
}

/*
 * Benchmarks three ObjectPool instances built from the same prefab: one plain, one with position
 * callbacks and one with layer callbacks. Each frame, holding Z, X or C picks a pool, and F1 to F5
 * run an allocation, testCount single spawns, a despawn of all active objects, the same despawn
 * with true, or a deallocation. Every action is timed with the shared Stopwatch, and the seconds
 * and milliseconds are logged under the pool's label.
 */
using UnityEngine;
using System.Diagnostics;

namespace BraveRix
{
    public class PerformanceTesting : MonoBehaviour
    {
        /// <summary>
        /// Each pool gets its own new parent GameObject. Only the position and layer pools receive
        /// spawn and despawn callbacks.
        /// </summary>
        private ObjectPool ActiveObjPool;
        private ObjectPool PositionObjPool;
        private ObjectPool LayerObjPool;

        public GameObject go;
        public int testCount = 10000;

        /// <summary>
        /// One Stopwatch serves every test. Each test resets it before starting, otherwise elapsed
        /// times would add up across runs.
        /// </summary>
        private Stopwatch sw = new Stopwatch();

        void Start()
        {
            ActiveObjPool = new ObjectPool(go, new GameObject("ActiveObjPool").transform);
            PositionObjPool = new ObjectPool(go, new GameObject("PositionObjPool").transform, PositonCustomSpawnAction, PositonCustomDespawnAction);
            LayerObjPool = new ObjectPool(go, new GameObject("LayerObjPool").transform, LayerCustomSpawnAction, LayerCustomDespawnAction);
        }

        /// <summary>
        /// All three groups are checked every frame, so holding Z and X while pressing F1 runs both
        /// allocations in the same frame, each timed separately.
        /// </summary>
        void Update()
        {
            ActiveTest();
            PositionTest();
            LayerTest();
        }

        private void ActiveTest()
        {
            // Active  z + f1
            if (Input.GetKey(KeyCode.Z) && Input.GetKeyDown(KeyCode.F1))
            {
                sw.Reset();
                sw.Start();

                ActiveObjPool.Allocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Active] Allocated {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.Z) && Input.GetKeyDown(KeyCode.F2))
            {
                sw.Reset();
                sw.Start();
                // Times testCount separate Spawn calls, so per-call overhead is included, unlike
                // the single Allocate(testCount) call under F1.
                for (int i = 0; i < testCount; i++)
                {
                    ActiveObjPool.Spawn();
                }
                sw.Stop();

                UnityEngine.Debug.LogFormat("[Active] Spawn {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.Z) && Input.GetKeyDown(KeyCode.F3))
            {
                sw.Reset();
                sw.Start();

                ActiveObjPool.DespawnAllActiveObjects();

                sw.Stop();
                // The logged count is testCount, whatever number of objects the pool actually had
                // active.
                UnityEngine.Debug.LogFormat("[Active] DespawnAllActiveObjects {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.Z) && Input.GetKeyDown(KeyCode.F4))
            {
                sw.Reset();
                sw.Start();

                // Runs the F3 despawn with true passed, logged under its own label so the two
                // timings can be compared.
                ActiveObjPool.DespawnAllActiveObjects(true);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Active] DespawnAllActiveObjects(true) {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.Z) && Input.GetKeyDown(KeyCode.F5))
            {
                sw.Reset();
                sw.Start();
                // Mirrors F1 with the same testCount, so F1 followed by F5 times one batch in and
                // out.
                ActiveObjPool.DeAllocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Active] DeAllocate {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
        }

        /// <summary>
        /// Same five steps as ActiveTest, but on PositionObjPool and triggered with X.
        /// </summary>
        private void PositionTest()
        {
            // Position  x + f1
            if (Input.GetKey(KeyCode.X) && Input.GetKeyDown(KeyCode.F1))
            {
                sw.Reset();
                sw.Start();

                PositionObjPool.Allocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Position] Allocated {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.X) && Input.GetKeyDown(KeyCode.F2))
            {
                sw.Reset();
                sw.Start();
                for (int i = 0; i < testCount; i++)
                {
                    PositionObjPool.Spawn();
                }
                sw.Stop();

                UnityEngine.Debug.LogFormat("[Position] Spawn {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.X) && Input.GetKeyDown(KeyCode.F3))
            {
                sw.Reset();
                sw.Start();

                PositionObjPool.DespawnAllActiveObjects();

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Position] DespawnAllActiveObjects {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.X) && Input.GetKeyDown(KeyCode.F4))
            {
                sw.Reset();
                sw.Start();

                PositionObjPool.DespawnAllActiveObjects(true);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Position] DespawnAllActiveObjects(true) {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.X) && Input.GetKeyDown(KeyCode.F5))
            {
                sw.Reset();
                sw.Start();
                PositionObjPool.DeAllocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Position] DeAllocate {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
        }
        /// <summary>
        /// Spawn callback for PositionObjPool: places each object at (7, 5, 0).
        /// </summary>
        void PositonCustomSpawnAction(GameObject go)
        {
            go.transform.position = new Vector3(7f, 5f, 0f);
        }

        /// <summary>
        /// Despawn callback: moves the object to 300000 on every axis, far from the spawn point.
        /// </summary>
        void PositonCustomDespawnAction(GameObject go)
        {
            go.transform.position = new Vector3(300000,300000,300000);
        }

        /// <summary>
        /// Same five steps as ActiveTest, but on LayerObjPool and triggered with C.
        /// </summary>
        private void LayerTest()
        {
            // Layer  c + f1
            if (Input.GetKey(KeyCode.C) && Input.GetKeyDown(KeyCode.F1))
            {
                sw.Reset();
                sw.Start();

                LayerObjPool.Allocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Layer] Allocated {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.C) && Input.GetKeyDown(KeyCode.F2))
            {
                sw.Reset();
                sw.Start();
                for (int i = 0; i < testCount; i++)
                {
                    LayerObjPool.Spawn();
                }
                sw.Stop();

                UnityEngine.Debug.LogFormat("[Layer] Spawn {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.C) && Input.GetKeyDown(KeyCode.F3))
            {
                sw.Reset();
                sw.Start();

                LayerObjPool.DespawnAllActiveObjects();

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Layer] DespawnAllActiveObjects {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.C) && Input.GetKeyDown(KeyCode.F4))
            {
                sw.Reset();
                sw.Start();

                LayerObjPool.DespawnAllActiveObjects(true);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Layer] DespawnAllActiveObjects(true) {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
            else if (Input.GetKey(KeyCode.C) && Input.GetKeyDown(KeyCode.F5))
            {
                sw.Reset();
                sw.Start();
                LayerObjPool.DeAllocate(testCount);

                sw.Stop();
                UnityEngine.Debug.LogFormat("[Layer] DeAllocate {0} objects in: {1} Seconds, ( {2}  ms).", testCount, sw.Elapsed.TotalSeconds, sw.Elapsed.TotalMilliseconds);
            }
        }

        /// <summary>
        /// Layer callbacks: a spawned object goes to layer 0 and a despawned one to layer 1, so
        /// this pool's timings include a layer assignment per object.
        /// </summary>
        void LayerCustomSpawnAction(GameObject go)
        {
            go.layer = 0;
        }

        void LayerCustomDespawnAction(GameObject go)
        {
            go.layer = 1;
        }
    }
}

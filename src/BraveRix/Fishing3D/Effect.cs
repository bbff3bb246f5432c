/*
 * Pooled wrapper around a particle effect instance. Awake caches the particle system and every
 * child renderer, then looks up timing and sort data by the instance name. Reset restarts the
 * particles each time the object is reused. Update adds up alive time until the effect info's
 * Duration is reached, then hands the object back to its pool and stops the particles. Once
 * despawned, Update keeps returning false until Reset clears the flag.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class Effect : IPoolObject
    {
        private ParticleSystem main;
        private Renderer[] rendererArray;

        private EffectInfo effectInfo;
        private string name;
        private float aliveTime;
        private bool isDespawn;

        public GameObject PoolObject { get; set; }

        public ObjectPoolEx ObjectPool { get; set; }

        ~Effect()
        {

        }


        public void Awake()
        {
            this.main = this.PoolObject.GetComponent<ParticleSystem>();
            this.rendererArray = this.PoolObject.GetComponentsInChildren<Renderer>(true);
            // Strips the "(Clone)" suffix Unity adds to instantiated copies, so the name matches
            // the EffectInfoDict key.
            this.name = this.PoolObject.name.Replace("(Clone)", string.Empty);
            if (!Singleton<SceneRuntime>.Instance.EffectInfoDict.TryGetValue(this.name, out this.effectInfo))
            {
                Debug.LogErrorFormat("[Error] Don't find effect info {0}.", this.name);
            }
            if (this.effectInfo != null)
            {
                for (int i = 0; i < this.rendererArray.Length; i++)
                {
                    // The value is added rather than assigned, so the info's SortingOrder acts as
                    // an offset on each renderer's own order. For example, prefab order 3 with
                    // offset 10 gives 13.
                    this.rendererArray[i].sortingOrder += this.effectInfo.SortingOrder;
                }
            }
        }

        public void Reset()
        {
            this.aliveTime = 0f;
            this.isDespawn = false;
            // Stop comes before Play because Play skips a system that is already playing; stopping
            // first makes a reused effect start from the beginning.
            this.Stop();
            this.Play();
        }

        /// <summary>
        /// 更新该对象的状态
        /// </summary>
        /// <param name="delta">delta是两帧之间的时间微妙数</param>
        /// <returns></returns>
        public bool Update(float delta)
        {
            if (this.isDespawn)
            {
                return false;
            }
            this.aliveTime += delta;
            if (this.aliveTime >= effectInfo.Duration)
            {
                this.ObjectPool.Despawn(this);
                this.Stop();
                // From here on Update returns false, so a despawned effect stops counting until
                // its next Reset.
                this.isDespawn = true;
            }
            return true;
        }

        private void Play()
        {
            if (this.main && !this.main.isPlaying)
            {
                main.Play();
            }
        }

        private void Pause()
        {
            if (this.main)
            {
                main.Pause();
            }
        }

        private void Stop()
        {
            if (this.main)
            {
                main.Stop();
            }
        }
    }
}

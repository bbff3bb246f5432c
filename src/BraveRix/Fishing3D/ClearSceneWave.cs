/*
 * Times one wave GameObject. Reset shows the wave and restarts its clock. Update adds each delta
 * until duration plus delay is reached, then hides the wave. ForceEnd hides it at once and pushes
 * lifeTime to float.MaxValue, so the next Update marks it ended. Update returns false only on
 * calls after the wave has ended, so a caller polling it drops the wave one frame after it hides.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class ClearSceneWave : ILifeTimer
    {
        private GameObject wave;
        private float lifeTime;
        private bool isEnd;
        private float duration;
        private float delay;

        public ClearSceneWave(GameObject wave, float duration, float delay)
        {
            this.wave = wave;
            this.duration = duration;
            this.delay = delay;
        }

        public float LifeTime
        {
            get
            {
                return this.lifeTime;
            }
        }

        public bool IsEnd
        {
            get
            {
                return this.isEnd;
            }
        }

        public void Reset()
        {
            this.lifeTime = 0f;
            this.isEnd = false;
            this.wave.SetActive(true);
        }

        public void ForceEnd()
        {
            this.lifeTime = float.MaxValue;
            this.wave.SetActive(false);
        }

        /// <summary>
        /// 更新该对象的状态
        /// </summary>
        /// <param name="delta">delta是两帧之间的时间微妙数</param>
        /// <returns></returns>
        public bool Update(float delta)
        {
            if (this.isEnd)
            {
                return false;
            }
            this.lifeTime += delta;
            // Example: ClearSceneView builds waves with duration 4 and delay 0, so the wave ends
            // on the first update where the summed deltas reach 4. After ForceEnd, the
            // float.MaxValue lifeTime makes this true on the next call.
            this.isEnd = this.lifeTime >= this.duration + this.delay;
            if (this.isEnd)
            {
                this.wave.SetActive(false);
            }
            return true;
        }
    }
}

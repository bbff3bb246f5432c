/*
 * Plays the capture-net animation at a bullet's impact point and returns the net to its pool when
 * the clip ends. Awake caches the animator and resets scale and rotation. Init, called after each
 * spawn, places the net, picks the own or others' clip and hooks the completion callback that
 * despawns it.
 */
using UnityEngine;


namespace BraveRix.Fishing3D
{
	public class FishNet : IPoolObject
    {
        private tk2dSpriteAnimator NetAnimator;

        public const string OwnAnimationName = "net_self";

        public const string OtherAnimationName = "net_others";

        #region ObjectPool

        public GameObject PoolObject
        {
            get;
            set;
        }

        public ObjectPoolEx ObjectPool
        {
            get;
            set;
        }
        #endregion

        public void Awake()
        {
            NetAnimator = PoolObject.GetComponent<tk2dSpriteAnimator>();
            PoolObject.transform.localScale = Vector3.one;
            PoolObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }

        public void Init(Vector3 pos, bool isSelf)
        {
            PoolObject.transform.localPosition = pos;
            if (isSelf)
            {
                NetAnimator.Play(OwnAnimationName);
            }
            else
            {
                NetAnimator.Play(OtherAnimationName);
            }
            // The callback is assigned rather than added, so a reused net that is initialized
            // again replaces it instead of stacking extra despawns.
            NetAnimator.AnimationCompleted = NetAnimationCallBack;
        }

        public void Rest()
        {

        }

        void NetAnimationCallBack(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
        {
            this.ObjectPool.Despawn(this);
        }
    }
}

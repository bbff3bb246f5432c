/*
 * A pooled trail tinted by a two-color gradient that fades from opaque to transparent, and
 * returned to the pool either at once or after a five-second scale tween.
 */
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Electric
{
    public class PlayerTrail : MonoBehaviour
    {
        Gradient g;
        GradientColorKey[] gck;
        GradientAlphaKey[] gak;

        public TrailRenderer trail;
        
        bool isKilled;

        void Awake()
        {
            g = new Gradient();
            gck = new GradientColorKey[2];
            gck[0].time = 0f;
            gck[1].time = 1f;
            gak = new GradientAlphaKey[2];
            gak[0].alpha = 1;
            gak[0].time = 0f;
            gak[1].alpha = 0;
            gak[1].time = 1f;
        }

        /// <summary>
        /// A repeat soft kill is ignored, but an immediate kill always runs. Detaching first lets
        /// the trail stay where it is while the player moves on.
        /// </summary>
        public void Kill(bool immediately = false)
        {
            if (isKilled && !immediately) return;
            isKilled = true;
            transform.parent = null;
            if (immediately)
            {
                transform.DOKill();
                if (trail != null) trail.Clear();
                gameObject.Recycle();
            }
            else {
                transform.DOScale(1, 5).OnComplete(()=> {
                    if (trail != null) trail.Clear();
                    gameObject.Recycle();
                });
            }
        }

        private void OnEnable()
        {
            // Pool reuse re-enables the trail, so it can be killed again.
            isKilled = false;
        }

        public void SetColor(Color[] col)
        {
            // col must hold at least two colors, for the start and the end of the gradient.
            gck[0].color = col[0];
            gck[1].color = col[1];

            g.SetKeys(gck, gak);

            trail.colorGradient = g;
        }

        void OnDestroy()
        {
            transform.DOKill();
        }
    }
}

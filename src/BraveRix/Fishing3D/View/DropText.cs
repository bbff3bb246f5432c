/*
 * Animates a pooled win-score label in two ways. InitDropText followed by PlayAnimation pops the
 * text at the fish's screen position and then shrinks it. TurretWinScoreAni flies a copy from a
 * seat corner while fading it. Both end in TweenCallBack, which despawns the label and kills the
 * sequence. A reused label needs Rest first, which kills any old sequence and restores scale,
 * position, alpha and the three offsets that TurretWinScoreAni flips in place. GetScaleFactor
 * makes amounts with more digits larger and slower.
 */
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
    public class DropText : IPoolObject
    {

        private Sequence sequence;
        private long ThisWinScore;
        private UILabel ScoreLable;
        /// <summary>
        /// World positions of the four seat corners, indexed by seat 0 to 3.
        /// </summary>
        private Vector3[] startPosV3Array = new Vector3[] {
        new Vector3(-1.3f,0.76f,0f),//0
        new Vector3(1.3f,0.76f,0f),//1
        new Vector3(-1.3f,-0.76f,0f),//2
        new Vector3(1.3f,-0.76f,0f),//3
    };
        /// <summary>
        /// Turret flight offsets: t1 along x, t2 for the first y move and t3 for the second.
        /// TurretWinScoreAni negates t1 and t2 depending on the seat, and Rest restores them.
        /// </summary>
        float t1Dis = 60f;
        float t2Dis = 120f;
        float t3Dis = 10f;

        #region MagicPool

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

        ~DropText()
        {

        }

        public void Awake()
        {
            ScoreLable = PoolObject.GetComponent<UILabel>();
        }


        public void InitDropText(Vector3 startPos, long winScore)
        {
            ThisWinScore = winScore;
            // The text starts at a fifth of full size, and PlayAnimation's first tween grows it.
            PoolObject.transform.localScale = Vector3.one * 0.2f;
            PoolObject.transform.position = UICamera.mainCamera.ScreenToWorldPoint(startPos);
            // A sequence is created only when none exists. A live sequence is killed and left
            // null, so Rest must run first for PlayAnimation to receive a sequence.
            if (sequence != null)
            {
                sequence.Kill();
                sequence = null;
            }
            else
            {
                sequence = DOTween.Sequence();
            }

            PoolObject.gameObject.GetComponent<UILabel>().text = winScore.ToString();
        }

        public void Rest()
		{
			if (sequence != null) {
				sequence.Kill ();
				sequence = null;
			}
			ThisWinScore = 0;
			PoolObject.transform.localScale = Vector3.one;
			PoolObject.transform.localPosition = Vector3.zero;
			ScoreLable.alpha = 1f;
			t1Dis = 60f;
			t2Dis = 120f;
			t3Dis = 10f;
		}


		public void PlayAnimation ()
		{
			float NumFactor=GetScaleFactor(ThisWinScore);

			var ScaleTween = PoolObject.transform.DOScale (Vector3.one, 0.3f*NumFactor).SetEase (Ease.Linear);
			var UPMove = PoolObject.transform.DOLocalMove (PoolObject.transform.localPosition + new Vector3 (0, 50*NumFactor, 0), 0.15f).SetEase (Ease.Linear);
			var DownMove = PoolObject.transform.DOLocalMove (PoolObject.transform.localPosition - new Vector3 (0, 20*NumFactor, 0), 0.15f).SetEase (Ease.Linear);
			// With factor 1, the text grows from 0.2 to 1 by 0.3 s, then shrinks toward 0.06 (0.2
			// × 0.3) from 1.3 to 1.5 s, after the 1 s delay on its 0.3 s insert. The 0.2 s
			// interval then puts the callback at 1.7 s.
			var DownScale = PoolObject.transform.DOScale (PoolObject.transform.localScale*0.3f*NumFactor, 0.2f).SetEase (Ease.Linear).SetDelay (1f);
			sequence.Append (ScaleTween);
			sequence.Insert (0f, UPMove);
			sequence.Insert (0.15f, DownMove);
			sequence.Insert (0.3f, DownScale);
			sequence.AppendInterval (0.2f);
			sequence.AppendCallback (TweenCallBack);
		}


		public void TweenCallBack ()
		{
			// Killing and nulling the sequence lets the next InitDropText or TurretWinScoreAni on
			// this pooled label create a fresh one.
			ObjectPool.Despawn (this);
			if (sequence != null) {
				sequence.Kill ();
				sequence = null;
			}
		}

		/// <summary>
		/// Gets the scale factor.
		/// </summary>
		/// <returns>The scale factor.</returns>
		/// <param name="winScore">Win score.</param>
		private float GetScaleFactor(long winScore)
		{
			// The factor is 0.8 plus 0.1 per extra digit, clamped to 0.9–2. So 1- and 2-digit
			// amounts give 0.9, 500 gives 1.0 and 12345 gives 1.2.
			int NumLength = winScore.ToString ().Length;
			float factor = 0.8f+(0.1f) * (NumLength - 1);
			factor = Mathf.Clamp (factor, 0.9f, 2);
			return factor;
		}


		/// <summary>
		/// 炮台盈利动画
		/// </summary>
		/// <param name="seatIndex"> 炮台座位号 </param>
		/// <param name="winScore"> 赢分 </param>
		public void TurretWinScoreAni(int seatIndex, long winScore)
		{
			
			float factor = GetScaleFactor (winScore);
			// Seats 0 and 1 negate t2 and seats 0 and 2 negate t1, so seat 3 keeps +60 on x and
			// +120 on y. Because the fields are flipped in place, a second call without Rest would
			// flip them back.
			if (seatIndex == 0 || seatIndex == 1)
			{
				t2Dis = -t2Dis;
			}
			if (seatIndex == 0 || seatIndex == 2)
			{
				t1Dis = -t1Dis;
			}
			PoolObject.transform.localScale = Vector3.one*factor;
			PoolObject.transform.position = startPosV3Array[seatIndex];
			if (sequence != null)
			{
				sequence.Kill();
				sequence = null;
			}
			else
			{
				sequence = DOTween.Sequence();
			}

			ScoreLable.text = winScore.ToString();
			// The targets are local positions after placing the text at the seat's world corner.
			// For example, factor 1.2 with t1 = -60 moves x by -60 + (-60 × 0.2) = -72 over 1.2 s.
			float nextLocalX =PoolObject.transform.localPosition.x+ t1Dis;
			float nextLocalY1 = PoolObject.transform.localPosition.y + t2Dis;
			float nextLocalY2 = PoolObject.transform.localPosition.y + t3Dis;


			// The offsets are multiplied by the factor, so larger amounts travel further and
			// animate more slowly.
			Tweener xMove = PoolObject.transform.DOLocalMoveX(nextLocalX + t1Dis*(factor - 1f), 1f*factor);
			Tweener yMove = PoolObject.transform.DOLocalMoveY(nextLocalY1 + t2Dis*(factor - 1f), 0.5f * factor);
			Tweener yMove2 = PoolObject.transform.DOLocalMoveY(nextLocalY2 + t3Dis*(factor - 1f), 0.5f * factor);
			// Fades the label to half alpha over 0.5 × factor seconds.
			Tweener alphaTween = DOTween.To(() => { return ScoreLable.alpha; }, value => { ScoreLable.alpha = value; }, 0.5f, 0.5f * factor);//通过DoTween来修改Alpha值
            
			sequence.Append(xMove);
			sequence.Insert(0f, yMove);
			// The second y move and the fade both start when the first y move ends. The text
			// shifts by t2 and then settles to t3 from its start, so the sequence and its callback
			// finish after factor seconds.
			sequence.Insert(0.5f* factor, yMove2);
			sequence.Insert(0.5f* factor, alphaTween);
			sequence.AppendCallback(TweenCallBack);
		}
    }
}

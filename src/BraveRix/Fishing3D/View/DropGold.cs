/*
 * Animates one pooled coin that pops up where a fish was caught, then flies along a curve to a
 * seat position and despawns. InitDropGold must run before PlayAnimation, because it creates the
 * DOTween sequence, converts the screen-space start into world space through the UI camera and
 * picks the end point from PosArray by seat index. PlayAnimation builds a short scale-and-bounce
 * sequence and starts the self or other tk2d clip. The sequence's callback then launches the path
 * tween, and the end of that tween despawns the coin and kills the sequence.
 */
using DG.Tweening;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropGold : IPoolObject
    {
        private const string m_SelfGoldAnimationClipName = "GoldClip_Self";
        private const string m_OtherGoldAnimationClipName = "GoldClip_Other";
        Vector3 StartPosition;
        Vector3 EndPosition;
        tk2dSpriteAnimator m_Animator;
        Sequence m_Sequence;
        bool m_IsSelfDropGold;

        /// <summary>
        /// World-space end points for seats 0 to 3. Any other seatIndex would index past this array
        /// in InitDropGold.
        /// </summary>
        Vector3[] PosArray = new Vector3[] {
        new Vector3(-1.7f,0.9f,0f),//0
        new Vector3(1.3f,0.9f,0f),//1
        new Vector3(-1.7f,-0.9f,0f),//2
        new Vector3(1.3f,-0.9f,0f),//3
    };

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

        public void Awake()
        {
            // Coins start at half size, and the first tween in PlayAnimation grows them to full
            // size.
            PoolObject.transform.localScale = Vector3.one * 0.5f;
        }


        public void InitDropGold(Vector3 startPos, int seatIndex, bool isSelf)
        {
            m_Animator = this.PoolObject.transform.GetComponent<tk2dSpriteAnimator>();
            m_Sequence = DOTween.Sequence();
            StartPosition = UICamera.currentCamera.ScreenToWorldPoint(startPos);
            EndPosition = PosArray[seatIndex];
            this.PoolObject.transform.position = StartPosition;
            this.m_IsSelfDropGold = isSelf;
        }

        public void Reset()
        {
            PoolObject.transform.localPosition = Vector3.zero;
            if (m_Sequence != null)
            {
                m_Sequence.Kill();
                m_Sequence = null;
            }
        }

        public void PlayAnimation()
        {
            var ScaleTween = PoolObject.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.Linear);
            // Both move targets are taken from the position at call time. So the coin rises 50
            // units over the first 0.15 s, then heads to 20 units below its starting point over
            // the next 0.15 s.
            var UPMove = PoolObject.transform.DOLocalMove(PoolObject.transform.localPosition + new Vector3(0, 50, 0), 0.15f).SetEase(Ease.Linear);
            var DownMove = PoolObject.transform.DOLocalMove(PoolObject.transform.localPosition - new Vector3(0, 20, 0), 0.15f).SetEase(Ease.Linear);

            m_Sequence.Append(ScaleTween);
            m_Sequence.Insert(0f, UPMove);
            m_Sequence.Insert(0.15f, DownMove);
            // The scale tween lasts 0.3 s and is followed by a 0.2 s pause, so the flight callback
            // fires at 0.5 s.
            m_Sequence.AppendInterval(0.2f);
            m_Sequence.AppendCallback(TweenerCallBack);

            m_Animator.playAutomatically = true;
            if (m_IsSelfDropGold == true)
            {
                m_Animator.Play(m_SelfGoldAnimationClipName);
            }
            else
            {
                m_Animator.Play(m_OtherGoldAnimationClipName);
            }
        }

        void TweenerCallBack()
        {
            //进行位移动画
            Vector3 cPoint = CalcControllPoint(StartPosition, EndPosition);
            Vector3[] posArray = new Vector3[] { StartPosition, cPoint, EndPosition };
            float moveTime = MoveTime(StartPosition, cPoint, EndPosition);
            // A Catmull-Rom path through start, control and end, with 10 subdivisions per segment.
            // The InQuad ease makes the coin accelerate toward the seat.
            PoolObject.transform.DOPath(posArray, moveTime, PathType.CatmullRom, PathMode.Full3D, 10).SetEase(Ease.InQuad).OnComplete(DoPathCallBack);
        }

        void DoPathCallBack()
        {
            this.ObjectPool.Despawn(this);
            if (m_Sequence != null)
            {
                m_Sequence.Kill();
                m_Sequence = null;
            }
        }


        /// <summary>
        /// 计算运动中经过的控制点坐标。
        /// <returns>控制点</returns>
        /// </summary>
        private Vector3 CalcControllPoint(Vector3 sPos, Vector3 ePos)
        {
            // The control point lies halfway along x between start and end, and its y is two
            // fifths of the start's y, measured from y = 0 rather than from the end point. For
            // example, start (0, 2) and end (1.3, -0.9) give (0.65, 0.8).
            float xDis = (ePos.x - sPos.x) * 1f;
            float yDis = (sPos.y) * 2f / 5f;
            float xRan = sPos.x + xDis / 2f;
            float yRan = yDis;
            Vector3 cPos = new Vector3(xRan, yRan, 0f);
            return cPos;
        }

        /// <summary>
        /// 计算全程运动时间
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="centerPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private float MoveTime(Vector3 startPoint, Vector3 centerPoint, Vector3 endPoint)
        {
            // Duration is the summed length of the two straight segments at 1.7 units per second.
            // For example, segments of 1.5 and 1.9 take 2 seconds.
            float moveSpeed = 1.7f;
            float dis = Vector3.Distance(startPoint, centerPoint) + Vector3.Distance(centerPoint, endPoint);
            return dis / moveSpeed;

        }
    }
}

/*
 * Plays a pooled Spine big-score animation while a tk2d label counts up to the win amount, then
 * returns the card to its pool. Awake must run after PoolObject is assigned, since it looks up the
 * skeleton, the WinScoreLable child and the mesh renderer on that object. Play subscribes
 * OnComplete to the skeleton's Complete event, and OnComplete despawns the card, removes it from
 * the list the caller passed in and unsubscribes again.
 */
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
    public class BigScoreCard : IPoolObject
    {
        private SkeletonAnimation m_Animation;                  // 骨骼动画
        public tk2dTextMesh m_WinScore;                         //  赢分数
        public MeshRenderer m_SpineMeshRenderer;                //  骨骼动画材质
        private List<BigScoreCard> m_OnPlayLish;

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
            m_Animation = this.PoolObject.GetComponent<SkeletonAnimation>();
            m_WinScore = PoolObject.transform.Find("WinScoreLable").GetComponent<tk2dTextMesh>();
            m_SpineMeshRenderer = PoolObject.GetComponent<MeshRenderer>();

        }

        ~BigScoreCard()
        {

        }


        public void Play(string clipName, int thisWinScore, List<BigScoreCard> onPlayList)
        {
            PoolObject.transform.localScale = Vector3.one;
            PoolObject.transform.localPosition = new Vector3(0, -60, 0);
            m_OnPlayLish = onPlayList;

            AddGoldNumberAnimation(thisWinScore);

            // Clearing track 0 first means a reused card does not keep the clip from its previous
            // play on that track.
            m_Animation.state.ClearTrack(0);

            m_Animation.state.SetAnimation(0, clipName, false);

            m_Animation.state.Complete += this.OnComplete;
        }

        public void OnComplete(Spine.TrackEntry trackEntry)
        {
            this.ObjectPool.Despawn(this);
            m_OnPlayLish.Remove(this);
            m_Animation.state.Complete -= this.OnComplete;
        }

        /// <summary>
        /// 设置一个数字逐渐增加至GoldNumber的动画耗时0.8秒
        /// </summary>
        /// <param name="num"></param>
        private void AddGoldNumberAnimation(int num)
        {
            var addnum = 0;
            // Tweens a local int from 0 to num linearly over 0.8 seconds. Each step writes the
            // value into the label and calls Commit so that tk2d rebuilds the text mesh.
            DOTween.To(() => addnum, myTime => { m_WinScore.text = myTime.ToString(); m_WinScore.Commit(); }, num, 0.8f).SetEase(Ease.Linear);
        }
    }
}

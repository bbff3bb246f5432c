/*
 * Pooled small score card. Awake caches its Spine animation, score text and mesh renderer. Play
 * puts the card in its seat's slot, sets the font, counts the score up from 0 over 0.8 seconds and
 * plays the named clip once. When the clip completes, the card returns itself to its pool, leaves
 * the shared play list and unhooks its Complete handler before any reuse.
 */
using LuaFramework;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Spine.Unity;

namespace BraveRix.Fishing3D.View
{
    public class SmallScoreCard : IPoolObject
    {
        /// <summary>
        /// Spine动画脚本
        /// </summary>
        private SkeletonAnimation m_Animation;

        /// <summary>
        /// 赢得分数Lable
        /// </summary>
        public tk2dTextMesh m_WinScore;

        public MeshRenderer m_SpineMeshRenderer;

        /// <summary>
        /// 小卡牌的位置
        /// </summary>
        private Vector3[] m_SmallScoreCardPosArray = new Vector3[] { new Vector3(-00.6f, 00.4f, 00f), new Vector3(00.6f, 00.4f, 00f), new Vector3(-00.6f, -00.4f, 00f), new Vector3(00.6f, -00.4f, 00f) };

        /// <summary>
        /// 删除列表
        /// </summary>
        private List<SmallScoreCard> m_OnPlayList;
        

        #region IPoolObject的实现部分
        public GameObject PoolObject { get; set; }

        public ObjectPoolEx ObjectPool { get; set; }

        public void Awake()
        {
            this.m_Animation = PoolObject.GetComponent<SkeletonAnimation>();
            this.m_WinScore = this.PoolObject.transform.Find("WinScoreLable").GetComponent<tk2dTextMesh>();
            this.m_SpineMeshRenderer = this.PoolObject.GetComponent<MeshRenderer>();
        }
        #endregion

        ~SmallScoreCard()
        {

        }

        public void Play(string clipName, CatchedFishVO fishVo, List<SmallScoreCard> onPlayList, tk2dFontData fontData)
        {
            this.PoolObject.transform.localScale = Vector3.one;
            this.PoolObject.transform.position = this.m_SmallScoreCardPosArray[fishVo.bulletCollisionResult.seatindex];
            m_OnPlayList = onPlayList;
            // Commit applies the font change to the text mesh immediately.
            this.m_WinScore.font = fontData;
            this.m_WinScore.Commit();
            AddGoldNumberAnimation(fishVo.bulletCollisionResult.thisWinScore);
            // Clearing track 0 before setting the clip restarts the card even if an earlier clip
            // is still on that track.
            this.m_Animation.state.ClearTrack(0);
            this.m_Animation.state.SetAnimation(0, clipName, false);
            // Complete fires when the non-looping clip ends and runs OnComplete.
            this.m_Animation.state.Complete += OnComplete;
        }

        private void OnComplete(Spine.TrackEntry trackEntry)
        {
            // Despawns first, then leaves the list that FlushSortInLayer stacks, then unhooks the
            // handler so the next reuse starts without a stale one.
            this.ObjectPool.Despawn(this);
            m_OnPlayList.Remove(this);
            this.m_Animation.state.Complete -= OnComplete;
        }

        /// <summary>
        /// 增加金币数目
        /// </summary>
        /// <param name="num"></param>
        private void AddGoldNumberAnimation(int num)
        {
            int addnum = 0;
            // Tweens a local int from 0 to the win score and writes each step into the text. For
            // example, a score of 500 shows rising numbers that reach 500 after 0.8 s.
            DOTween.To(() => { return addnum; }, myTime =>
            {
                m_WinScore.text = myTime.ToString();
                m_WinScore.Commit();
            }, num, 0.8f).SetEase(Ease.Linear);
        }
    }
}

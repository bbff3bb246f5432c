/*
 * Shows score cards when a fish is caught. OpenScoreCardView creates the panel, finds three card
 * templates, builds a pool for each and loads the two fonts; it must run before PlayDropScoreCard.
 * For each catch, PlayDropScoreCard looks up the fish's card names, spawns a big card only for the
 * local player, and spawns a small card whose pool is chosen by the clip name prefix. It plays a
 * reward sound for the local player and then restacks sorting orders. The play lists are shared
 * with the cards, and small cards remove themselves from theirs when their animation completes.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using strange.extensions.injector;
using System;
using System.Collections.Generic;
using UnityEngine;
using BraveRix.UI;
using LuaFramework;

namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardView
    {
        public const string NAME = "DropScoreCardView";

        /// <summary>
        /// 大卡牌实例
        /// </summary>
        private BigScoreCard m_BigScoreCard;

        /// <summary>
        /// 小卡牌实例
        /// </summary>
        private SmallScoreCard m_SmallScoreCard;

        /// <summary>
        /// 鱼配置字典
        /// </summary>
        private Dictionary<ushort, FishInfo> m_FishCfg;

        /// <summary>
        /// 大卡牌预制体
        /// </summary>
        private GameObject m_BigScoreCardPrefab;

        /// <summary>
        /// 小卡牌预制体
        /// </summary>
        private GameObject m_SmallScoreCardPrefab;

        /// <summary>
        /// 小卡牌-钻石预制体
        /// </summary>
        private GameObject m_SmallScoreCardFishPrefab;

        /// <summary>
        /// 大卡牌对象池
        /// </summary>
        private ObjectPoolEx m_BigScoreCardPool;

        /// <summary>
        /// 小卡牌对象池
        /// </summary>
        private ObjectPoolEx m_SmallScoreCardPool;

        /// <summary>
        /// 小卡牌-钻石对象池
        /// </summary>
        private ObjectPoolEx m_SmallScoreCardFishPool;

        /// <summary>
        /// 字体类
        /// </summary>
        private tk2dFontData m_CurFont;

        /// <summary>
        /// 其他玩家字体类
        /// </summary>
        private tk2dFontData m_OtherFontData;

        /// <summary>
        /// 自己字体类
        /// </summary>
        private tk2dFontData m_SelfFontData;


        /// <summary>
        /// Big cards currently playing, in spawn order. The list is handed to each card, and
        /// FlushSortInLayer stacks orders by position in it.
        /// </summary>
        private List<BigScoreCard> m_OnBigPlayList;

        /// <summary>
        /// Small cards currently playing, in spawn order; each SmallScoreCard removes itself when
        /// its Spine clip completes.
        /// </summary>
        private List<SmallScoreCard> m_OnSmallPlayList;

        private GameObject gameObject;

        /// <summary>
        /// 初始化
        /// </summary>
        public void OpenScoreCardView()
        {
            // Creates the panel and opens it on the base UI layer. The templates and fonts below
            // are found by path inside it, so the panel must keep these child names.
            this.gameObject = Utility.CreateUIPanel("FDropScoreCardPanel");
            UIManager.Open(this.gameObject, UILayer.Base);

            this.m_BigScoreCardPrefab = this.gameObject.transform.Find("Parent/BigScoreCardParent/BigScoreCardPrefab").gameObject;
            this.m_SmallScoreCardPrefab = this.gameObject.transform.Find("Parent/SmallScoreCardParent/SmallScoreCardPrefab").gameObject;
            this.m_SmallScoreCardFishPrefab = this.gameObject.transform.Find("Parent/SmallScoreCardParent/SmallScoreCardFishPrefab").gameObject;

            // Each pool copies its template under the template's own parent, so spawned cards sit
            // where the template sits in the hierarchy.
            this.m_BigScoreCardPool = new ObjectPoolEx(m_BigScoreCardPrefab, m_BigScoreCardPrefab.transform.parent, 1, () => { return new BigScoreCard(); });
            this.m_SmallScoreCardPool = new ObjectPoolEx(m_SmallScoreCardPrefab, m_SmallScoreCardPrefab.transform.parent, 1, () => { return new SmallScoreCard(); });
            this.m_SmallScoreCardFishPool = new ObjectPoolEx(m_SmallScoreCardFishPrefab, m_SmallScoreCardFishPrefab.transform.parent, 1, () => { return new SmallScoreCard(); });

            this.m_OtherFontData = this.gameObject.transform.Find("Parent/TK2DFonts/Font_Other").GetComponent<tk2dFont>().data;
            this.m_SelfFontData = this.gameObject.transform.Find("Parent/TK2DFonts/Font_Self").GetComponent<tk2dFont>().data;

            this.m_OnBigPlayList = new List<BigScoreCard>();
            this.m_OnSmallPlayList = new List<SmallScoreCard>();
        }


        /// <summary>
        /// 播放卡牌
        /// </summary>
        /// <param name="fishVo"></param>
        public void PlayDropScoreCard(CatchedFishVO fishVo, bool isSelf, Action<string> dropBigScoreCardCallBack = null)
        {
            this.m_FishCfg = Singleton<SceneRuntime>.Instance.FishInfoDict;
            FishInfo fishInfo;
            // FishType is narrowed to ushort to match the dictionary's key type.
            this.m_FishCfg.TryGetValue((ushort)fishVo.fish.FishType, out fishInfo);

            // Score digits use the self font for the local player and the other font for everyone
            // else.
            if (isSelf)
            {
                m_CurFont = m_SelfFontData;
            }
            else
            {
                m_CurFont = m_OtherFontData;
            }
            //大卡牌
            if (!string.IsNullOrEmpty(fishInfo.DeadBigCard) && isSelf)
            {
                this.m_BigScoreCard = this.m_BigScoreCardPool.Spawn<BigScoreCard>();
                m_OnBigPlayList.Add(m_BigScoreCard);
                this.m_BigScoreCard.Play(fishInfo.DeadBigCard, fishVo.bulletCollisionResult.thisWinScore, m_OnBigPlayList);
                if(dropBigScoreCardCallBack!=null)
                {
                    // The callback receives the name of the effect configured for this fish's big
                    // card.
                    dropBigScoreCardCallBack(fishInfo.DeadBigCardEffect);
                }
            }
            //小卡牌
            if (!string.IsNullOrEmpty(fishInfo.DeadSmallCard))
            {
                // The clip name prefix picks the pool: "xyu1" uses the plain small-card template
                // and "xyu2" the second small-card template.
                if (fishInfo.DeadSmallCard.StartsWith("xyu1"))
                {
                    this.m_SmallScoreCard = this.m_SmallScoreCardPool.Spawn<SmallScoreCard>();
                }
                else if (fishInfo.DeadSmallCard.StartsWith("xyu2"))
                {
                    this.m_SmallScoreCard = this.m_SmallScoreCardFishPool.Spawn<SmallScoreCard>();
                }
                m_OnSmallPlayList.Add(m_SmallScoreCard);
                this.m_SmallScoreCard.Play(fishInfo.DeadSmallCard, fishVo, m_OnSmallPlayList, m_CurFont);
            }

            // The reward sound plays once per catch for the local player when either card is
            // configured.
            if (!string.IsNullOrEmpty(fishInfo.DeadSmallCard) || !string.IsNullOrEmpty(fishInfo.DeadBigCard))
            {
                if (isSelf)
                {
                    //播放吃分音效
                    LuaHelper.GetAudioManager("Fishing3D").PlaySound("Audio", "E_reward");
                }
            }
            FlushSortInLayer();
        }

        /// <summary>
        /// 刷新SortInLayer层级
        /// </summary>
        private void FlushSortInLayer()
        {
            // Big cards start at 65 and small cards at 15. Each card takes two orders: its Spine
            // mesh uses the first and its score text the one above.
            int BigSortInLayer = 65;//默认大的从65开始
            int SmallSortInLayer = 15;//默认小的从15开始
            if (m_OnBigPlayList != null && m_OnBigPlayList.Count > 0)
            {
                for (int i = 0; i < m_OnBigPlayList.Count; i++)
                {
                    m_OnBigPlayList[i].m_SpineMeshRenderer.sortingOrder = BigSortInLayer;
                    m_OnBigPlayList[i].m_WinScore.SortingOrder = BigSortInLayer + 1;
                    // Example: three big cards get mesh orders 65, 67 and 69 and text orders 66,
                    // 68 and 70, so later cards draw over earlier ones.
                    BigSortInLayer += 2;
                }
            }
            if (m_OnSmallPlayList != null && m_OnSmallPlayList.Count > 0)
            {
                for (int i = 0; i < m_OnSmallPlayList.Count; i++)
                {
                    m_OnSmallPlayList[i].m_SpineMeshRenderer.sortingOrder = SmallSortInLayer;
                    m_OnSmallPlayList[i].m_WinScore.SortingOrder = SmallSortInLayer + 1;
                    // Small cards stack the same way from 15, so up to 25 of them stay below the
                    // big cards' 65 (the 25th gets mesh 63 and text 64).
                    SmallSortInLayer += 2;
                }
            }
        }

        public void Destroy()
        {
            // Destroying the panel root also destroys the templates and pooled cards beneath it.
            GameObject.Destroy(gameObject);
        }
    }
}

/*
 * Holds per-seat turret layout data and a view that owns up to four turrets, one for each seat
 * index from 0 to 3, on a UI panel. OpenTurretPanel must run first: it creates the panel, finds
 * the turret parent and the waiting-seat markers, and takes from SceneRuntime the layout and
 * turret-data tables that CreateTurret reads. Server events passed in by TurretMediator create,
 * remove, fire and update turrets by seat. Touch gestures drive only the local player's turret,
 * once it has been created and subscribed.
 */
using UnityEngine;
using PureMVC.Interfaces;
using System.Collections.Generic;
using System;
using BraveRix.Fishing3D.Model;
using HedgehogTeam.EasyTouch;
using DG.Tweening;
using LuaFramework;
using LuaInterface;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Serializable layout for one seat. It gives positions and rotations for the turret, player
    /// head, coin background and name label, rotations for the prompt and grade, and the name
    /// label's pivot as a string. TurretView looks these up by seat index.
    /// </summary>
    [Serializable]
    public class TurretViewInfo
    {
        public int SeatIndex;

        public Vector3 TurretPosition;
        public Vector3 TurretRotation;

        public Vector3 HeadPosition;
        public Vector3 HeadRotation;

        public Vector3 CoinBgPosition;
        public Vector3 CoinBgRotation;

        public Vector3 NamePosition;
        public string NamePivot;

        public Vector3 PromptRotation;
        public Vector3 GradeRotation;
    }
}

namespace BraveRix.Fishing3D.View
{
    public class TurretView
    {
        public const string NAME = "MatchView";

        //发送锁定鱼的通知
        public const string SendSearchFishNotifi = "SendSearchFishNotifi";


        #region UI CONTROLS

        public GameObject gameObject;

        Transform WaitEntryTra;
        Transform TurretParent;

        Vector3 CurTouchPoint;

        public Turret CurSelfTurret;
        public int SelfSeatID;

        /// <summary>
        /// Indexed by seat index, where a null slot means the seat is empty. An index outside 0 to
        /// 3 throws in the methods that index this array directly.
        /// </summary>
        Turret[] TurretGroup = new Turret[4];

        Dictionary<int, TurretViewInfo> TurretViewCfg;
        Dictionary<int, TurretData> TurretDataCfg;

        /// <summary>
        /// It must be set, by the mediator on RspRoomSetting, before CreateTurret runs, because
        /// CreateTurret picks turret data from it.
        /// </summary>
        public int RoomType;// 游戏房间类型，通知进入游戏的时候保存。有区分逻辑

        /// <summary>
        /// Mediator callback that takes a notification name, body and type. The view sends all its
        /// outgoing notifications through it.
        /// </summary>
        System.Action<string, object, string> SendNotification;

        #endregion
        #region API

        public void OpenTurretPanel(System.Action<string, object, string> sendNotification)
        {
            SendNotification = sendNotification;
            gameObject = Utility.CreateUIPanel("FTurretPanel");
            TurretParent = gameObject.transform.Find("Parent");
            WaitEntryTra = gameObject.transform.Find("Parent/WaitForEnter").transform;

            TurretViewCfg = Singleton<SceneRuntime>.Instance.TurretViewDict;
            TurretDataCfg = Singleton<SceneRuntime>.Instance.TurretDataDict;

        }

        public void CreateTurret(FishNetMsgProtocol.SeatPlayer playerInfo, bool isSelf)
        {
            TurretData turrentData;
            // Rate rooms use turret data key 1 and every other room type uses key 2. A missing key
            // leaves turrentData null, and that null is passed on to Init.
            if (RoomType == (int)FishNetMsgProtocol.E_RoomType.mtRate)
            {
                TurretDataCfg.TryGetValue(1, out turrentData);
            }
            else
            {
                TurretDataCfg.TryGetValue(2, out turrentData);
            }
            
            TurretViewInfo TmpViewInfo;
            TurretViewCfg.TryGetValue(playerInfo.seatindex, out TmpViewInfo);
            TurretGroup[playerInfo.seatindex] = new Turret();
            TurretGroup[playerInfo.seatindex].Init(TmpViewInfo, TurretParent, isSelf, playerInfo, turrentData, SendNotification , RoomType);

            // Only the local player's turret becomes CurSelfTurret and gets touch input
            // subscribed. The gesture handlers assume CurSelfTurret is set.
            if (isSelf)
            {
                CurSelfTurret = TurretGroup[playerInfo.seatindex];
                SelfSeatID = playerInfo.seatindex;
                Subscribe();
            }
            WaitJoinSpriteState(playerInfo.seatindex, false);
        }

        public Turret GetTurret(int seatIndex)
        {
            return TurretGroup[seatIndex];
        }

        public void RemoveTurret(int removeId)
        {
            // An index outside 0 to 3 matches nothing, so the call does nothing. A match also
            // shows that seat's waiting marker again.
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                if (removeId == i)
                {
                    TurretGroup[i].DestroyObject();
                    WaitJoinSpriteState(removeId,true);
                    TurretGroup[i] = null;
                    break;
                }
            }
        }

        public void RemoveAll()
        {
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                if (TurretGroup[i] != null)
                {
                    TurretGroup[i].DestroyObject();
                    WaitJoinSpriteState(i, true);
                    TurretGroup[i] = null;
                }
            }
        }

        public void Update(float delta)
        {
            for (int i = 0; i < TurretGroup.Length; i++)
            {
                if (TurretGroup[i] != null)
                    TurretGroup[i].Uptate(delta);
            }
        }

        public void OtherPlayerFire(CustomOperationMsgProtocol.CustomOperation copt)
        {
            if (TurretGroup[copt.seatIndex] != null)
            {
                Vector3 touchScreenPoint = new Vector3(copt.turretFire.x, copt.turretFire.y, 0.0f);
                // When HasSkillBuffer reports 4 in the skill state, the barrel is not aimed at the
                // sent point. In that case a fish id other than -1 requests the fish by id, and
                // the mediator's reply sets that seat's LockedFish.
                if (Utility.HasSkillBuffer(copt.turretFire.skillState, 4))
                {
                    if (copt.turretFire.fishId != -1)
                    {
                        FindFishByFishIDVO vo = new FindFishByFishIDVO();
                        vo.seatIndex = copt.seatIndex;
                        vo.fishID = copt.turretFire.fishId;
                        SendNotification("Fishing3D.FindFishByFishID", vo, null);
                    }
                    TurretGroup[copt.seatIndex].Fire(touchScreenPoint, copt.seatIndex);
                }
                else
                {
                    TurretGroup[copt.seatIndex].SetBarrelAngle(touchScreenPoint, copt.seatIndex);
                    TurretGroup[copt.seatIndex].Fire(touchScreenPoint, copt.seatIndex);
                }
                
            }
        }

        public void SwitchBetStep(int seatIndex, int betStep)
        {
            if(TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetGunRate(betStep);
            }
        }

        public void SyncClientScore(int seatIndex, long score)
        {
            if(TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetMoneyCount((int)score);
            }
        }

        public void SyncServerScore(System.Object pack)
        {
            // The pack's type depends on Utility.GetRoomType(), not on the RoomType field. Match
            // rooms expect SyncMatchScoreVO, rate rooms expect SyncRateScoreVO, and other room
            // types are ignored.
            if (Utility.GetRoomType() == (int)FishNetMsgProtocol.E_RoomType.mtMatch)
            {
                SyncMatchScoreVO tmpSync = (SyncMatchScoreVO)pack;
                TurretGroup[tmpSync.seatIndex].SyncMatchRoomScore(tmpSync.winScore, tmpSync.thisWinScore, tmpSync.bulletNum);
            }
            else if(Utility.GetRoomType() == (int)FishNetMsgProtocol.E_RoomType.mtRate)
            {
                SyncRateScoreVO tmpSync = (SyncRateScoreVO)pack;
                TurretGroup[tmpSync.seatIndex].SyncRateRoomScore((int)tmpSync.totalScore, tmpSync.thisWinScore);
            }
            
        }

        public void SyncBulletNum(int seatIndex, int bulletNum)
        {
            if(TurretGroup[seatIndex] != null)
            {
                TurretGroup[seatIndex].SetBulletNumber(bulletNum);
            }
        }

        //设置等待加入的精灵状态
        public void WaitJoinSpriteState(int seatid , bool isActive)
        {
            // Child i of WaitForEnter is the marker for seat i, so a seat with no matching child
            // changes nothing.
            for (int i = 0; i < WaitEntryTra.childCount; i++)
            {
                if(seatid == i)
                WaitEntryTra.GetChild(i).gameObject.SetActive(isActive);
            }
        }

        #endregion

        #region 订阅和取消删除事件
        public void Subscribe()
        {
            EasyTouch.On_TouchStart += OnTouchStart;
            EasyTouch.On_LongTap += OnLongTap;
            EasyTouch.On_Swipe += OnSwipe;
        }

        public void Unsubscribe()
        {
            EasyTouch.On_TouchStart -= OnTouchStart;
            EasyTouch.On_LongTap -= OnLongTap;
            EasyTouch.On_Swipe -= OnSwipe;
        }

        public void OnTouchStart(Gesture gesture)
        {
            // The gesture's screen point is converted to viewport coordinates, which run from 0 to
            // 1 across the screen, before aiming and firing.
            Vector3 worldPointPosition = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = worldPointPosition;
            
            // With the lock skill active, a tap neither aims nor fires. The raw screen point is
            // sent to search for a lockable fish, and the answer comes back as
            // Fishing3D.SearchCanLockedFishResult.
            if (CurSelfTurret.HasSkillBuffer(SkillType.Lock))
            {
                Vector3 touchPoint = new Vector3(gesture.position.x, gesture.position.y, 0.0f);
                SendNotification("Fishing3D.SearchCanLockedFish", touchPoint, null);
            }
            else
            {
                CurSelfTurret.SetBarrelAngle(worldPointPosition, SelfSeatID);
                if (CurSelfTurret.OptType == OperatorType.Manual)
                {
                    CurSelfTurret.Fire(worldPointPosition, SelfSeatID);
                }

                //比赛场区别处理
                if (RoomType == (int)FishNetMsgProtocol.E_RoomType.mtMatch && CurSelfTurret.BulletNumber == 0)
                {
                    // This check runs after the fire attempt. In match rooms, a tap with no
                    // bullets left also triggers a reminder to restart the match.
                    SendNotification("Fishing3D.RemindRestartMatch", null, null);
                }
               
            }
        }

        public void OnLongTap(Gesture gesture)
        {
            Vector3 worldPointPosition = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = worldPointPosition;
            // A long tap fires at the point without re-aiming the barrel. It does so only in
            // manual operation and only while the lock skill is off.
            if (!CurSelfTurret.HasSkillBuffer(SkillType.Lock) && CurSelfTurret.OptType == OperatorType.Manual)
            {
                CurSelfTurret.Fire(worldPointPosition, SelfSeatID);
            }
        }

        public void OnSwipe(Gesture gesture)
        {
            Vector3 worldPointPosition = Camera.main.ScreenToViewportPoint(gesture.position);
            CurTouchPoint = worldPointPosition;
            // A swipe re-aims on every swipe event and also fires on each one in manual mode.
            if (!CurSelfTurret.HasSkillBuffer(SkillType.Lock))
            { 
                CurSelfTurret.SetBarrelAngle(worldPointPosition, SelfSeatID);
                if (CurSelfTurret.OptType == OperatorType.Manual)
                {
                    CurSelfTurret.Fire(worldPointPosition, SelfSeatID);
                }
            }
        }
        #endregion

        /// <summary>
        /// 比赛场排名发生变化
        /// </summary>
        /// <param name="rankVo">自己的排名</param>
        public void RankChanged(SyncMatchRankVO rankVo)
        {
            // Rank updates for other seats are ignored.
            if (rankVo.seatIndex == SelfSeatID)
            {
                CurSelfTurret.RankVo = rankVo;
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void Destroy()
        {
            // This destroys only the panel. The touch handlers stay subscribed unless Unsubscribe
            // was called first, as the mediator's quit handling does.
            GameObject.Destroy(gameObject);
        }
    }
}

/*
 * Routes PureMVC notifications to the TurretView it holds as its view component. Fishing3D's
 * loading-finished event opens the turret panel. Desk selection creates turrets for every seated
 * player, and sit-down and stand-up add or remove single turrets. Server messages are unpacked
 * into fire, bet, score, skill and bullet updates per seat. The room type must arrive through a
 * server room-setting message before any turret is created, because the view picks turret data
 * from it.
 */
using System;

using UnityEngine;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using LuaInterface;
using LuaFramework;

namespace BraveRix.Fishing3D.View
{
    public class TurretMediator : PureMVC.Patterns.Mediator.Mediator
    {
        public new const string NAME = "MatchMediator";
        
        public TurretMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        #region implemented abstract members of Mediator

        public override string[] ListNotificationInterests()
		{
            // Every name handled in HandleNotification must also appear in this list, because a
            // name left out never reaches the switch.
            return new string[] { 
            "Update", 
            "Fishing3D.ServerMessage", 
            "Fishing3D.UseSkill",
            "Fishing3D.SearchCanLockedFishResult",
            "Fishing3D.CatchedFish",
            "Fishing3D.FindFishByFishIDResult",
            "LoadingFinished",
            "Fishing3D.QuitScene",
            "SelfDeskProxy.SelectDesk",
            "SelfDeskProxy.SitDown",
            "SelfDeskProxy.StandUp",
            "SelfDeskProxy.SyncMatchScore",
            "SelfDeskProxy.SyncRateScore",
            "SelfDeskProxy.SyncMatchRank",

            };
		}

        public override void HandleNotification(INotification notification)
        {
            var body = notification.Body;

            switch (notification.Name)
            {
                //更新游戏内容
                case "Update":
                    // Per-frame tick. The body is the frame delta as a float, and it is forwarded
                    // to each occupied seat's turret.
                    GetViewComponent().Update((float)body);
                    break;

                case "Fishing3D.ServerMessage":
                    OnServerMessage((NetCmdPack)body);
                    break;

                case "SelfDeskProxy.SelectDesk":
                    OnSelectDesk();
                    break;
                
                case "SelfDeskProxy.SitDown":
                    OnSitDown((int)body);
                    break;

                case "SelfDeskProxy.StandUp":
                    OnStandUp((int)body);
                    break;

                case "Fishing3D.UseSkill":
                    SkillStateChanged((UseSkillVO)body);
                    break;

                // A null result means no lockable fish was found, so the current LockedFish is
                // kept.
                case "Fishing3D.SearchCanLockedFishResult":
                    if (body != null)
                    {
                        GetViewComponent().CurSelfTurret.LockedFish = (Fish)body;
                    }
                    break;

                case "Fishing3D.FindFishByFishIDResult":
                    OnFindFishByFishIDResult((FindFishByFishIDResultVO)body);
                    break;

                case "LoadingFinished":
                    // Only the Fishing3D loading-finished event opens the panel, and any other
                    // body is ignored.
                    if (body.Equals("Fishing3D"))
                    {
                        OnResLoadFinished();
                    }
                    break;
                
                case "Fishing3D.CatchedFish":
                    if (body != null)
                    {
                        OnCatchedFish((CatchedFishVO)body);
                    }
                    break;

                case "SelfDeskProxy.SyncMatchScore":
                    SyncServerMathchScore(body);
                    break;

                // Both score notifications share one handler, and TurretView picks the VO type
                // from the current room type.
                case "SelfDeskProxy.SyncRateScore":
                    SyncServerMathchScore(body);
                    break;

                case "SelfDeskProxy.SyncMatchRank":
                    OnMatchRankChanged((SyncMatchRankVO)body);
                    break;

                case "Fishing3D.QuitScene":
                    OnQuitScene();
                    break;
            }
        }


        #endregion

        #region implemented abstract members of Mediator
        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
            GetViewComponent().Destroy();
        }
        #endregion

        #region other handle
        public TurretView GetViewComponent()
        {
            return ViewComponent as TurretView;
        }

        /// <summary>
        /// Looked up from the facade on every access, so it always uses the SelfDeskProxy
        /// registered at that moment.
        /// </summary>
        private SelfDeskProxy m_SelfDeskProxy
        {
            get { return (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy"); }
        }

        private RoomProxy roomProxy
        {
            get
            {
                return (RoomProxy)Facade.RetrieveProxy("RoomProxy");
            }
        }

        //资源加载完毕
        private void OnResLoadFinished()
        {
            // The panel opens only when none exists. A destroyed Unity GameObject compares equal
            // to null, so a later loading-finished event opens a fresh panel.
            if (GetViewComponent().gameObject == null)
                GetViewComponent().OpenTurretPanel(SendNotification);
        }

        //选择了桌台
        private void OnSelectDesk()
        {
            //创建所有的炮台
            var deskModel = m_SelfDeskProxy.GetModel();
            // The local player's turret is the one whose seat matches the desk model's own seat
            // index, and it is created with input subscribed.
            foreach (var player in deskModel.players)
            {
                if (player.seatindex == deskModel.seatindex)
                {
                    GetViewComponent().CreateTurret(player, true);
                }
                else
                {
                    GetViewComponent().CreateTurret(player, false);
                }
            }
        }

        private void OnSitDown(int seatIndex)
        {
            var playerInfo = m_SelfDeskProxy.FindPlayer(seatIndex);
            // The player's own seat is skipped because its turret comes from desk selection.
            // SelfSeatID is 0 until a self turret is created, so a sit-down on seat 0 before then
            // is also skipped.
            if (seatIndex != GetViewComponent().SelfSeatID)
            {
                GetViewComponent().CreateTurret(playerInfo, false);
            }
        }

        //站了起来
        private void OnStandUp(int seatIndex)
        {
            GetViewComponent().RemoveTurret(seatIndex);
        }

        private void OnServerMessage(NetCmdPack cmdPack)
        {
            switch (cmdPack.msgID)
            {
                // Only CustomOperation messages are split by operation type, and operation types
                // not listed here are dropped. Match info updates the own turret's match state.
                // Room setting stores the room type, which the view needs before any turret is
                // created.
                case (int)Protocol.CustomOperation:
                    CustomOperationMsgProtocol.CustomOperation copt = (CustomOperationMsgProtocol.CustomOperation)cmdPack.msgPack;
                    switch (copt.optType)
                    {
                        case CustomOperationMsgProtocol.CustomOperationType.TurretFire:
                            //设置炮台的角度
                            GetViewComponent().OtherPlayerFire(copt);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SwitchBetStep:
                            GetViewComponent().SwitchBetStep(copt.seatIndex, copt.switchBetStep.betStep);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncClientMatchSocre:
                            GetViewComponent().SyncClientScore(copt.seatIndex, copt.matchScore.score);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncSkillState:
                            SyncOtherSkillState(copt);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncBulletNum:
                            SyncOtherBulletNum(copt.seatIndex, copt.syncBulletNum.bulletNum);
                            break;
                    }
                    break;

                case (int)Protocol.s2cRspMatchInfo:
                    FishNetMsgProtocol.SRspMatchInfo matchInfo = (FishNetMsgProtocol.SRspMatchInfo)cmdPack.msgPack;
                    MatchStateChanged(matchInfo);
                    break;

                case (int)Protocol.RspRoomSetting:
                    GetViewComponent().RoomType = ((FishNetMsgProtocol.SRspRoomSetting)cmdPack.msgPack).roomtype;
                    break;
            }
        }

        /// <summary>
        /// 比赛场排名发送变化
        /// </summary>
        /// <param name="rankVo">自己的排名</param>
        void OnMatchRankChanged(SyncMatchRankVO rankVo)
        {
            GetViewComponent().RankChanged(rankVo);
        }

        void SkillStateChanged(UseSkillVO skillVo)
        {
            if (GetViewComponent().CurSelfTurret != null)
            {
                // Skill changes from this client apply only once the player's own turret exists,
                // and earlier ones are dropped.
                GetViewComponent().CurSelfTurret.CheckSkillState(skillVo.skillState);
            }
        }

        void SyncOtherSkillState(CustomOperationMsgProtocol.CustomOperation copt)
        {
            GetViewComponent().GetTurret(copt.seatIndex).CheckSkillState(copt.syncSkillState.skillState);
        }

        void SyncOtherBulletNum(int seatIndex, int bulletNum)
        {
            GetViewComponent().SyncBulletNum(seatIndex, bulletNum);
        }

        //请求之后返回自己锁定的鱼
        void OnFindFishByFishIDResult(FindFishByFishIDResultVO vo)
        {
             // Completes the request sent by TurretView.OtherPlayerFire by making the found fish
             // that seat's locked target.
             GetViewComponent().GetTurret(vo.seatIndex).LockedFish = vo.fish;
        }

        void SyncServerMathchScore(object pack)
        {
            GetViewComponent().SyncServerScore(pack);
        }

        void OnCatchedFish(CatchedFishVO catchedFishVO)
        {
            // Any exception, such as a fish type missing from FishInfoDict, is caught and logged,
            // so it does not propagate out of HandleNotification.
            try
            {
                byte fishType = catchedFishVO.fish.FishType;
                // The shooter's seat is read from the collision result's bulletid. The player's
                // own seat gets DeadEffect1 and other seats get DeadEffect0, both taken from the
                // fish-info entry for the fish type.
                int seatid = catchedFishVO.bulletCollisionResult.bulletid;
                bool isSelfSeatID = GetViewComponent().SelfSeatID == seatid ? true : false;
                string effectName = "";
                if (isSelfSeatID)
                    effectName = Singleton<SceneRuntime>.Instance.FishInfoDict[fishType].DeadEffect1;
                else
                    effectName = Singleton<SceneRuntime>.Instance.FishInfoDict[fishType].DeadEffect0;

                // An empty effect name shows no effect. Otherwise the fish's screen position is
                // turned into a world point with the UI camera for the effect notification.
                if (!string.IsNullOrEmpty(effectName))
                {
                    Vector3 screenPosition = UICamera.currentCamera.ScreenToWorldPoint(catchedFishVO.fish.ScreenPos);
                    SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(effectName, screenPosition));
                }
            }
            catch
            {
                Debug.Log("OnCatchdFish Error");
            }
        }

        /// <summary>
        /// 玩家离开游戏
        /// </summary>
        void OnQuitScene()
        {
            // Input is unsubscribed before the turrets are removed, so gestures cannot reach a
            // destroyed turret.
            GetViewComponent().Unsubscribe();
            GetViewComponent().RemoveAll();

            // RemoveAll does not clear CurSelfTurret, so its coin count can still be read here.
            // The loop only confirms that the own seat is in the desk model before sending the
            // total under the key tatolcoin.
            if (GetViewComponent().RoomType == (int)FishNetMsgProtocol.E_RoomType.mtRate)
            {
                foreach (var item in m_SelfDeskProxy.GetModel().players)
                {
                    if (GetViewComponent().SelfSeatID == item.seatindex)
                    {
                        LuaTable tmpCoin = LuaHelper.GetLuaManager().CreateLuaTable();
                        tmpCoin["tatolcoin"] = GetViewComponent().CurSelfTurret.CurrentCoin();
                        SendNotification("Fishing3D.UpdateSelfQuitSceneInfo", tmpCoin);
                    }
                }
            }
        }

        void MatchStateChanged(FishNetMsgProtocol.SRspMatchInfo matchInfo)
        {
            // Match state from the server is applied only to the local turret, and only once that
            // turret exists.
            if(GetViewComponent().CurSelfTurret != null)
            {
                GetViewComponent().CurSelfTurret.MatchState = matchInfo.inmatch;
            }
        }

        #endregion
    }
}

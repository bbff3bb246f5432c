/*
 * PureMVC mediator that forwards game notifications to a RobotView. The per-frame Update delta
 * goes to RobotView.Update. The Fishing3D loading-finished signal calls Initialize, which creates
 * the robot list, so Update notifications that arrive earlier find no list and do nothing. A
 * locked-fish search result is copied to every robot as its lock target. The desk-selection
 * handler reads the seated players from the SelfDeskProxy model.
 */
using System;
using System.Collections.Generic;
using FishNetMsgProtocol;
using PureMVC.Patterns;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using BraveRix.FeatureAsyncProps.Model;
using BraveRix.Fishing3D.Model.VO;

namespace BraveRix.Fishing3D
{
    public class RobotMediator : Mediator
    {
        public new const string NAME = "RobotMediator";

        public RobotMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        public override string[] ListNotificationInterests()
        {
            // PureMVC delivers only the notification names returned here to HandleNotification.
            return new string[] { 
                NotificationDef.Fishing3D_SearchCanLockedFishResult,
                NotificationDef.LoadingFinished,
                NotificationDef.Update,
                NotificationDef.SelfDeskProxy_SelectDesk,
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case NotificationDef.Update:
                    // The body is cast straight to float, so senders of Update must pass a boxed
                    // float delta.
                    this.OnUpdate((float)body);
                    break;
                case NotificationDef.Fishing3D_ServerMessage:
                    this.OnServerMessage((NetCmdPack)body);
                    break;
                case NotificationDef.LoadingFinished:
                    // LoadingFinished is shared across modules and its body names the module; only
                    // "Fishing3D" starts robot initialization.
                    if (body.Equals("Fishing3D"))
                    {
                        this.OnResLoadFinished();
                    }
                    break;
                case NotificationDef.SelfDeskProxy_SelectDesk:
                    OnSelectDesk();
                    break;
                case NotificationDef.Fishing3D_SearchCanLockedFishResult:
                    this.FindFishResult((Fish)body);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取ViewComponent
        /// </summary>
        /// <returns></returns>
        public RobotView GetViewComponent()
        {
            // The as cast yields null when the view component is not a RobotView.
            return (this.ViewComponent as RobotView);
        }

        /// <summary>
        /// 资源加载完成
        /// </summary>
        private void OnResLoadFinished()
        {
            this.GetViewComponent().Initialize();
        }

        private void OnUpdate(float delta)
        {
            this.GetViewComponent().Update(delta);
        }
        /// <summary>
        /// 监听选择桌子通知
        /// </summary>
        private void OnSelectDesk()
        {
            // Looks up the proxy registered as "SelfDeskProxy" and takes the player list from its
            // model.
            SelfDeskModel Model = ((SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy")).GetModel();
            List<SeatPlayer> seatPlayerList = Model.players;
        }

        private void OnServerMessage(NetCmdPack data)
        {
            switch (data.msgID)
            {
                case (int)rsop.SRSP_QGAME_RESET_CANON:
                    break;
            }
        }

        /// <summary>
        /// 锁定成功
        /// </summary>
        /// <param name="fish">鱼实体类</param>
        private void FindFishResult(Fish fish)
        {
            // Every robot receives the same fish, so all robots share one lock target.
            this.GetViewComponent().SetFishCache(fish);
        }
    }
}

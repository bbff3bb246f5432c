/*
 * Controls when the scene's floating flag is built. It waits until both the scene-initialised
 * notification and the server's room-setting message have been seen, in either order, and then
 * asks SceneFlagView to build the flag. Each trigger sets its own flag and retries InitFlag, so
 * whichever arrives second starts the view.
 */
using UnityEngine;
using System;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;

//场景旗帜标志相关

/// <summary>
/// 场景旗帜标志相关
/// </summary>
namespace BraveRix.Fishing3D.View
{
    public class SceneFlagMediator : Mediator
    {
        new public const string NAME = "Fishing3D.FlagMediator";

        /// <summary>
        /// 场景初始化完成标记
        /// </summary>
        bool SceneInitFinished = false;

        /// <summary>
        /// 房间设置数据已获取标记
        /// </summary>
        bool RoomSettingCache = false;

        /// <summary>
        /// 场景旗帜标志相关
        /// </summary>
        public SceneFlagMediator(string mediatorName, System.Object viewComponent = null)
            : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                NotificationConstant.SERVERMESSAGE,
                NotificationConstant.GAMEINITFINISHED,
                NotificationConstant.SCENEINITFINISHED
            };
        }

        public override void HandleNotification(INotification notification)
        {
            System.Object data = notification.Body;

            switch (notification.Name)
            {
                case NotificationConstant.SCENEINITFINISHED:
                    {
                        SceneInitFinished = true;
                        InitFlag();
                        break;
                    }
                case NotificationConstant.SERVERMESSAGE:
                    {

                        // The body of SERVERMESSAGE must be a NetCmdPack. Only the room-setting
                        // message matters here; every other type passes through unhandled.
                        NetCmdPack cmdPack = (NetCmdPack)data;

                        switch ((NetMsgType)cmdPack.msgID)
                        {
                            //房间设置
                            case NetMsgType.ID_GAME_MSG_RoomSetting:
                                {
                                    // Only records that the room setting arrived. The view fetches
                                    // the message itself from NetworkDataModel.
                                    RoomSettingCache = true;
                                    InitFlag();
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        public override void OnRegister()
        {

        }

        public override void OnRemove()
        {

        }

        public SceneFlagView GetViewComponent()
        {
            return (ViewComponent as SceneFlagView);
        }

        private void InitFlag()
        {
            // Neither flag is ever reset, so any later trigger calls the view's InitFlag again.
            if (SceneInitFinished && RoomSettingCache)
            {
                GetViewComponent().InitFlag();
            }
        }
    }
}

/*
 * Routes fishing-scene notifications to SceneFishView and controls when the player enters the
 * game. Three flags may be set in any order: by the scene-initialised notification, by the
 * Fishing3D loading-finished notification and by the select-desk acknowledgement. Each setter
 * calls HadInGame, which reports to the server and broadcasts GAMEINITFINISHED once all three are
 * true. Frame updates reach the view as soon as the scene and resources are ready, without waiting
 * for the desk. Server fish messages, lock searches and fish-by-ID lookups are forwarded to the
 * view, and the lookup answers go back out as result notifications.
 */
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;

using Action = System.Action;
using Boolean = System.Boolean;
using String = System.String;
using Object = System.Object;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 处理渔场逻辑
    /// </summary>
    public class SceneFishMediator : Mediator
    {
        new public const string NAME = "SceneFishMediator";

        private bool sceneInitFinished = false;
        private bool resourceLoadFinished = false;
        /// <summary>
        /// Set only by the select-desk acknowledgement. It is the third condition HadInGame checks
        /// and is not part of isInitFinished.
        /// </summary>
        private bool isSelectDesk = false;


        public SceneFishMediator(string mediatorName, System.Object viewComponent = null)
            : base(mediatorName, viewComponent)
        {

        }


        /// <summary>
        /// A notification not listed here never reaches HandleNotification, so a new case there
        /// also needs its name added to this array.
        /// </summary>
        public override string[] ListNotificationInterests()
        {
            return new string[]{ 
                        NotificationConstant.UPDATE ,
                        NotificationConstant.SCENEINITFINISHED,
                        NotificationConstant.LoadingFinished,
                        NotificationConstant.SERVERMESSAGE,
                        NotificationConstant.SearchCanLockedFish,
                        NotificationConstant.FindFishByFishID,
                        NotificationConstant.QuitScene
            };
        }


        public override void HandleNotification(INotification notification)
        {
            System.Object data = notification.Body;

            switch (notification.Name)
            {

                case NotificationConstant.SCENEINITFINISHED:
                    {

                        OnSceneInitFinished();
                        break;
                    }
                case NotificationConstant.LoadingFinished:
                    {
                        // LoadingFinished also reports other loads, so only a body equal to the
                        // Fishing3D key marks this scene's resources as ready.
                        if (data.Equals(NotificationConstant.Fishing3D))
                        {
                            OnResourceLoadFinished();
                        }
                        break;
                    }
                case NotificationConstant.UPDATE:
                    {
                        // Frames that arrive before both the scene and its resources are ready are
                        // dropped. The body must be a boxed float, which is passed to the view's
                        // Update.
                        if (this.isInitFinished)
                        {
                            this.GetViewComponent().Update((float)data);
                        }
                        break;
                    }
                case NotificationConstant.SERVERMESSAGE:
                    {
                        this.OnServerMessage((NetCmdPack)data);

                        break;
                    }
                case NotificationConstant.SearchCanLockedFish:
                    {
                        this.OnSearchCanLockedFish(data);
                        break;
                    }
                case NotificationConstant.FindFishByFishID:
                    {
                        this.OnFindFishByFishID((FindFishByFishIDVO)data);
                        break;
                    }
                case NotificationConstant.QuitScene:
                    {
                        this.OnQuitScene();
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

        public SceneFishView GetViewComponent()
        {
            // Returns null if the view component is not a SceneFishView; the View property below
            // makes the same cast.
            return (ViewComponent as SceneFishView);
        }

        public SceneFishView View
        {
            get { return ViewComponent as SceneFishView; }
        }

        /// <summary>
        /// 是否初始化成功
        /// </summary>
        bool isInitFinished
        {
            get
            {
                // Both halves must be true. For example, resources loaded but scene not yet
                // initialised gives false, so updates stay blocked.
                return sceneInitFinished && resourceLoadFinished;
            }
        }

        void OnSceneInitFinished()
        {
            this.sceneInitFinished = true;
            this.HadInGame();
        }

        void OnResourceLoadFinished()
        {
            this.resourceLoadFinished = true;
            this.HadInGame();
        }

        /// <summary>
        /// 寻找可锁定的鱼
        /// </summary>
        /// <param name="data">可以为空，可以直接传入Vector3坐标,表示以该坐标为中心开始寻找</param>
        void OnSearchCanLockedFish(Object data)
        {
            // A null body searches from the view's default starting point. Any non-null body must
            // be a boxed Vector3, or the unboxing cast throws. In both branches the result
            // notification is sent with whatever the view returned.
            if (data == null)
            {
                Fish fish = GetViewComponent().SearchCanLockedFish();
                this.SendNotification(NotificationConstant.SearchCanLockedFishResult, fish);
            }
            else
            {
                Fish fish = GetViewComponent().SearchCanLockedFish((Vector3)data);
                this.SendNotification(NotificationConstant.SearchCanLockedFishResult, fish);
            }
        }

        void OnFindFishByFishID(FindFishByFishIDVO vo)
        {
            // The seat index is copied into the result so the listener can match the answer to the
            // seat that asked.
            Fish fish = GetViewComponent().FindFishByID((ushort)vo.fishID);
            FindFishByFishIDResultVO resultVO = new FindFishByFishIDResultVO();
            resultVO.seatIndex = vo.seatIndex;
            resultVO.fish = fish;
            this.SendNotification(NotificationConstant.FindFishByFishIDResult, resultVO);
        }

        void OnQuitScene()
        {
            // Leaving the scene only clears the fish; the three init flags keep their values.
            this.View.ClearAllFish();
        }

        #region Cmd
        void OnServerMessage(NetCmdPack cmdPack)
        {
            // Message types not listed here are ignored by this mediator. SceneFlagMediator also
            // receives SERVERMESSAGE and handles its own types.
            switch ((NetMsgType)cmdPack.msgID)
            {
                case NetMsgType.ID_GAME_MSG_SelectDeskAck:
                    {
                        this.OnSelectDesk();
                        break;
                    }
                case NetMsgType.ID_FISH_MSG_Sync3DFish:
                    {
                        GetViewComponent().LaunchFish(cmdPack);

                        break;
                    }
                case NetMsgType.ID_GAME_MSG_Sync3D:
                    {
                        OnSyncFishes(cmdPack);
                        break;
                    }
                case NetMsgType.ID_FISH_MSG_BulletCollision:
                    {
                        OnBulletCollision(cmdPack);
                        break;
                    }
            }
        }

        void OnSelectDesk()
        {
            isSelectDesk = true;
            HadInGame();
        }

        void OnBulletCollision(NetCmdPack cmdPack)
        {
            var msg = (SRspBulletCollision)cmdPack.msgPack;

            // A positive win score means the hit caught the fish. The view plays the catch event,
            // and the fish is then looked up by ID and sent with the server reply in a
            // CatchedFishVO. A score of zero or less only plays an attack event.
            if (msg.thisWinScore > 0)
            {

                GetViewComponent().CatchFish((ushort)msg.fishid, FishCatchEventType.CATCH_EVENT_CATCHED);

                this.SendNotification(NotificationConstant.CatchedFish, new CatchedFishVO(GetViewComponent().FindFishByID((ushort)msg.fishid), msg));
            }
            else
            {
                GetViewComponent().CatchFish((ushort)msg.fishid, FishCatchEventType.CATCH_EVENT_ATTACK);
            }
        }

        void OnSyncFishes(NetCmdPack cmdPack)
        {
            GetViewComponent().LaunchAllFishByAsycScene(cmdPack);
        }

        void HadInGame()
        {
            // Called after each of the three flags is set, so whichever condition arrives last
            // triggers the server report and GAMEINITFINISHED.
            if (isInitFinished && isSelectDesk)
            {
                NetworkDataSender.HadInGame();
                this.SendNotification(NotificationConstant.GAMEINITFINISHED);
            }
        }
        #endregion Cmd
    }

}

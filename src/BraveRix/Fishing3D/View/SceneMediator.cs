/*
 * Forwards screen and loading events to SceneView. Entering full screen rescales the scene to the
 * resolution, and once the Fishing3D resources finish loading the UI camera is registered with
 * EasyTouch.
 */
using UnityEngine;
using System;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using BraveRix.Fishing3D.Model;
using HedgehogTeam.EasyTouch;
using FishNetMsgProtocol;
using LuaFramework;

/// <summary>
/// 场景
/// </summary>
namespace BraveRix.Fishing3D.View
{
    public class SceneMediator : Mediator
    {
        new public const string NAME = "Fishing3D.SceneMediator";

        /// <summary>
        /// 构造函数
        /// </summary>
        public SceneMediator(string mediatorName, System.Object viewComponent = null)
            : base(mediatorName, viewComponent)
        {

        }

        /// <summary>
        /// Only these two names are delivered to HandleNotification.
        /// </summary>
        public override string[] ListNotificationInterests()
        {
            return new[]
            {
                NotificationConstant.SwitchScreen,
                NotificationConstant.LoadingFinished,
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object data = notification.Body;


            switch (notification.Name)
            {

                case NotificationConstant.SwitchScreen:
                    {
                        // The body must be a boxed bool. Leaving full screen (false) does nothing.
                        bool fullScreen = (bool)notification.Body;

                        if (fullScreen)
                        {
                            this.View.Fit();
                        }
                        break;
                    }
                case NotificationConstant.LoadingFinished:
                    {
                        // LoadingFinished also reports other loads, so only the Fishing3D key
                        // binds the camera.
                        if (data.Equals(NotificationConstant.Fishing3D))
                        {
                            this.View.BindUiCameraToEasytouch();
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

        public SceneView View
        {
            // Null if the view component is not a SceneView.
            get { return ViewComponent as SceneView; }
        }

    }
}

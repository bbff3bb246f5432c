/*
 * PureMVC mediator for the clear-scene wave. It listens only for the per-frame Update notification
 * and passes its float delta to ClearSceneView.Update, which advances the current wave and drops
 * it once finished. Registering and removing the mediator do nothing extra.
 */
using PureMVC.Patterns;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using UnityEngine;
using FishNetMsgProtocol;
using BraveRix.Fishing3D.Model;

namespace BraveRix.Fishing3D.View
{
    public class ClearSceneMediator : Mediator
    {
        public new const string NAME = "Fishing3D.ClearSceneMediator";

        public ClearSceneMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        public override string[] ListNotificationInterests()
        {
            return new string[] {
                NotificationDef.Update
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case NotificationDef.Update:
                    // View is an as cast, so the view component must be a ClearSceneView; the bool
                    // that Update returns is not used here.
                    this.View.Update((float)body);
                    break;
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        public override void OnRegister()
        {
        }

        /// <summary>
        /// 移除
        /// </summary>
        public override void OnRemove()
        {
        }

        /// <summary>
        /// ClearSceneView
        /// </summary>
        public ClearSceneView View
        {
            get
            {
                return this.ViewComponent as ClearSceneView;
            }
        }
    }
}

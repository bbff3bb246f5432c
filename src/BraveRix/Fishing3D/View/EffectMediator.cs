/*
 * PureMVC mediator that routes notifications to an EffectView. The per-frame Update delta ticks
 * live effects. A DisplayEffect notification spawns the effect described by its DisplayEffectVO.
 * The Fishing3D loading-finished signal starts the asynchronous load of effect prefabs, and
 * display requests made before a prefab arrives are dropped with a warning by the view.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    public class EffectMediator : Mediator
    {
        public new const string NAME = "EffectMediator";

        public EffectMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        public override string[] ListNotificationInterests()
        {
            return new string[] {
                NotificationDef.Update,
                NotificationDef.Fishing3D_DisplayEffect,
                NotificationDef.LoadingFinished
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case NotificationDef.Update:
                    this.OnUpdate((float)body);
                    break;
                case NotificationDef.Fishing3D_DisplayEffect:
                    this.OnDisplayEffect((DisplayEffectVO)body);
                    break;
                case NotificationDef.LoadingFinished:
                    // LoadingFinished is shared across modules; only a body of "Fishing3D" starts
                    // loading effect prefabs, and the view ignores repeat calls.
                    if (body.Equals("Fishing3D"))
                    {
                        this.OnResourceLoadFinished();
                    }
                    break;
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        /// <summary>
        /// 获取ViewComponent
        /// </summary>
        public EffectView View
        {
            get
            {
                // The as cast yields null when the view component is not an EffectView; the
                // obsolete GetViewComponent below behaves the same way.
                return this.ViewComponent as EffectView;
            }
        }

        [Obsolete("Use View instead!")]
        public EffectView GetViewComponent()
        {
            return (this.ViewComponent as EffectView);
        }

        private void OnUpdate(float delta)
        {
            this.View.Update(delta);
        }

        private void OnDisplayEffect(DisplayEffectVO vo)
        {
            this.View.Display(vo);
        }

        private void OnResourceLoadFinished()
        {
            this.View.LoadEffectResAsync();
        }
    }
}

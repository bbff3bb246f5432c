/*
 * Connects the skill menu view to the PureMVC notification flow. When the Fishing3D scene finishes
 * loading, it initializes SkillView with this mediator's SendNotification. The mediator re-sends
 * each skill state change from the view as Fishing3D.UseSkill and may also request a full-screen
 * effect. Quitting the scene collapses the menu, and removing the mediator destroys the panel.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using UnityEngine;


namespace BraveRix.Fishing3D.View
{
    public class SkillMediator : Mediator
    {
        public new const string NAME = "SkillMediator";

        public SkillMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {

        }

        public override string[] ListNotificationInterests()
        {
            // Update and Fishing3D.ServerMessage are subscribed to, but they fall through to the
            // default case below.
            return new[]
            {
                "Update",
                "Fishing3D.ServerMessage",
                "LoadingFinished",
                "Fishing3D.QuitScene",

                SkillView.SkillStateChanged
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case "LoadingFinished":
                    if (body.Equals("Fishing3D"))
                    {
                        GetViewComponent().Init(SendNotification);
                    }
                    break;

                // This is the same string as SkillView.SkillStateChanged, which the view sends
                // with a UseSkillVO body.
                case "SkillView.ClickSkill":
                    SkillStateChanged((UseSkillVO)body);
                    break;

                case "Fishing3D.QuitScene":

                    OnQuitScene();
                    break;
                default:
                    break;
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
            GetViewComponent().Destroy();
        }

        SkillView GetViewComponent()
        {
            return ViewComponent as SkillView;
        }

        void SkillStateChanged(UseSkillVO data)
        {
            SendNotification("Fishing3D.UseSkill", data);

            // True when every bit of skillID is set in skillState: ID 4 with state 6 gives 4 & 6 =
            // 4, so true. ID 0 always passes.
            bool isShowEffect = ((data.skillID) == (data.skillID & data.skillState));

            if (isShowEffect && !string.IsNullOrEmpty(data.fullScreeEffectName) && data.isPlayEffect)
            {
                SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(data.fullScreeEffectName, Vector3.zero));
            }
        }
        void OnQuitScene()
        {
            GetViewComponent().QuikScene();
        }
    }
}

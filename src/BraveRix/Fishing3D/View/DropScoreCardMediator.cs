/*
 * Connects PureMVC notifications to the DropScoreCardView. When loading of "Fishing3D" finishes,
 * it opens the score card view. On each caught fish, it asks the view to play the score card and
 * flags whether the local player's seat fired. Only the player's own catches pass a callback: when
 * the view hands back a non-empty big score card name, a Fishing3D.DisplayEffect notification is
 * sent with that name at Vector3.zero. OnRemove destroys the view.
 */
using BraveRix.Fishing3D.Model;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardMediator : Mediator
    {
        public new const string NAME = "DropScoreCardMediator";

        public DropScoreCardMediator(string mediatorName, object viewComponent = null)
            : base(mediatorName, viewComponent)
        {

        }

        public override string[] ListNotificationInterests()
        {
            return new[]{
                    "Fishing3D.CatchedFish",
                    "LoadingFinished"
            };

        }

        public override void HandleNotification(INotification notification)
        {
            var body = notification.Body;

            switch (notification.Name)
            {
                case "Fishing3D.CatchedFish":
                    // The body is cast directly, so this notification must carry a CatchedFishVO.
                    OnCatchedFish((CatchedFishVO)body);
                    break;
                case "LoadingFinished":
                    if (body.Equals("Fishing3D"))
                    {
                        OnResLoadFinished();
                    }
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

        public DropScoreCardView GetViewComponent()
        {
            return ViewComponent as DropScoreCardView;
        }

        private SelfDeskModel GetProxyCache()
        {
            // Looks up SelfDeskProxy on every call, since nothing is cached in this mediator.
            var _vProxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
            return _vProxy.GetModel();
        }

        /// <summary>
        /// 资源加载完成
        /// </summary>
        private void OnResLoadFinished()
        {
            GetViewComponent().OpenScoreCardView();
        }

        private void OnCatchedFish(CatchedFishVO fishVo)
        {
            bool isSelf = false;
            if (fishVo.bulletCollisionResult.seatindex == GetProxyCache().seatindex)
            {
                isSelf = true;
            }
            if (isSelf)
            {
                GetViewComponent().PlayDropScoreCard(fishVo, isSelf, (bigScoreCardName) =>
                {
                    if (!string.IsNullOrEmpty(bigScoreCardName))
                    {
                        SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(bigScoreCardName, Vector3.zero));
                    }
                });
            }
            else
            {
                // Other players' catches pass null, so they never request a display effect.
                GetViewComponent().PlayDropScoreCard(fishVo, isSelf, null);
            }
        }


    }
}

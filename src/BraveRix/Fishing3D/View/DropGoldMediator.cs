/*
 * Connects PureMVC notifications to the DropGoldView. A LoadingFinished notification whose body
 * equals "Fishing3D" builds the view's panel and pools. Each Fishing3D.CatchedFish notification
 * asks the view for the score texts and then the coins, passing the local seat so the view can
 * tell the player's own catches from others'. The view must be opened before a catch arrives,
 * because both create methods spawn from the pools it builds.
 */
using BraveRix.Fishing3D.Model;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;


namespace BraveRix.Fishing3D.View
{
    public class DropGoldMediator : Mediator
    {
        public new const string NAME = "DropGoldMediator";

        private SelfDeskModel selfDeskModel;

        public DropGoldMediator(string mediatorName, object viewComponent = null)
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

        public DropGoldView GetViewComponent()
        {
            return ViewComponent as DropGoldView;
        }


        private SelfDeskModel SelfDeskModel
        {
            get
            {
                // The SelfDeskProxy model is fetched once, on first use, and cached for later
                // catches.
                if (selfDeskModel == null)
                {
                    var _vProxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                    selfDeskModel = _vProxy.GetModel();
                }
                return selfDeskModel;
            }
        }

        private void OnCatchedFish(CatchedFishVO fishVo)
        {
            GetViewComponent().CreateDropText(fishVo, SelfDeskModel.seatindex);
            GetViewComponent().CreateDropGold(fishVo, SelfDeskModel.seatindex);
        }

        private void OnResLoadFinished()
        {
            GetViewComponent().OpenDropGoldView();
        }
    }
}

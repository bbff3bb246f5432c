using GameCenterSDK;
using PureMVC.Patterns.Mediator;

namespace BraveRix.View {
    /// <summary>
    /// Drives the update prompt: confirming an update downloads the new app, confirming a
    /// maintenance notice quits, confirming the network warning closes the prompt.
    /// </summary>
    public class UpdateAppMediator : Mediator {
        public new const string NAME = "UpdateAppMediator";

        public UpdateAppMediator(object viewComponent = null) : base(NAME, viewComponent) {

        }

        public UpdateAppView View {
            get {
                return ViewComponent as UpdateAppView;
            }
        }

        public override void OnRegister() {
            View.onConfirm = (int type) => {
                switch (type) {
                    case 1:
                        MCallSDKFunction.getInstance().Call_ExecuteUpdate();
                        break;
                    case 2:
                        SendNotification("QuitApp");
                        break;
                    default:
                        View.Close();
                        break;
                }
            };
        }
    }
}

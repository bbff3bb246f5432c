/*
 * Mediator for the loading panel, registered by StartUICommand. Registering it requests the app
 * icon and opens the panel. "LoadingProgress" notifications whose body is a LoadingProgressVO
 * update the progress display, and removing the mediator closes the view and then destroys it.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Mediator;
using UnityEngine;

namespace BraveRix.View {
    public class LoadingMediator : Mediator {
        public new const string NAME = "LoadingMediator";

        public LoadingMediator(object viewComponent = null) : this(NAME, viewComponent) {

        }

        public LoadingMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) {

        }

        public LoadingView View {
            get {
                // Null when the view component is not a LoadingView.
                return ViewComponent as LoadingView;
            }
        }

        public override string[] ListNotificationInterests() {
            return new string[] {
                "LoadingProgress",
            };
        }

        public override void HandleNotification(INotification notification) {
            var noteName = notification.Name;
            var noteBody = notification.Body;
            switch (noteName) {
                // 更新进度显示
                case "LoadingProgress":
                    // Bodies of any other type are ignored.
                    if (noteBody is LoadingProgressVO) {
                        var progress = (noteBody as LoadingProgressVO).progress;
                        View.SetProgress(progress);
                    }
                    break;
                default:
                    break;
            }
        }

        public override void OnRegister() {
            // 获取App图标
            Utility.GetAppIconTexture((Texture texture) => {
                View.SetAppIcon(texture);
            });

            View.Open();
        }

        public override void OnRemove() {
            View.Close();
            View.Destroy();
        }
    }
}

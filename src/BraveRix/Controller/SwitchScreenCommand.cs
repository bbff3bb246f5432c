/*
 * Switches between fixed landscape and portrait from a bool body. It limits auto-rotation to match
 * and gives the UI root the matching manual size: 1280×720 for landscape and 720×1280 for
 * portrait.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using UnityEngine;

namespace BraveRix.Controller {
    public class SwitchScreenCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            // The body must be a boxed bool; any other value makes the cast throw.
            var isLandscape = (bool)notification.Body;
            if (isLandscape) {
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                Screen.autorotateToLandscapeLeft = true;
                Screen.autorotateToPortrait = false;
                Screen.autorotateToPortraitUpsideDown = false;

                // GetUIRoot returns the cached UI root and searches the scene only when none is
                // cached.
                var uiRoot = Utility.GetUIRoot();
                uiRoot.manualWidth = 1280;
                uiRoot.manualHeight = 720;
            } else {
                Screen.orientation = ScreenOrientation.Portrait;
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                Screen.autorotateToPortrait = true;

                var uiRoot = Utility.GetUIRoot();
                uiRoot.manualWidth = 720;
                uiRoot.manualHeight = 1280;
            }
        }
    }
}

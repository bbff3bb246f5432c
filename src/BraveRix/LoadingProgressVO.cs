/*
 * Progress value for one game, read by LoadingMediator from "LoadingProgress" notifications.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace BraveRix {
    public class LoadingProgressVO {
        public GameInfoVO gameInfo;
        public float progress;
    }
}

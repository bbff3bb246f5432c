/*
 * Creates and initializes the facade for the game named in the body; an existing facade is reused,
 * and an unknown name does nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using AssetBundles;
using PureMVC.Patterns.Facade;

namespace BraveRix.Controller {
    public class StartGameCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            var gameName = (string)notification.Body;
            GameFacades.CreateGameFacade(gameName);
        }
    }
}

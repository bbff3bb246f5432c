/*
 * Installs a new Managers set on LuaHelper; StartUpCommand runs this after the UI step and before
 * the SDK step.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;
using LuaFramework;

namespace BraveRix.Controller {
    public class StartLuaFrameworkCommand : SimpleCommand {
        public override void Execute(INotification notification) {
            LuaHelper.Managers = new Managers();
        }
    }
}

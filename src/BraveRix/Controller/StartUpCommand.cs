/*
 * Runs the startup steps in the order added, each with the same notification: the UI first, then
 * the Lua managers, then the SDK.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Command;

namespace BraveRix.Controller {
    public class StartUpCommand : MacroCommand {
        protected override void InitializeMacroCommand() {
            this.AddSubCommand(() => new StartUICommand());
            this.AddSubCommand(() => new StartLuaFrameworkCommand());
            this.AddSubCommand(() => new StartSDKCommand());
        }
    }
}

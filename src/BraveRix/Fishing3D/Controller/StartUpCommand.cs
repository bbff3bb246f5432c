/*
 * Macro command run on StartUp; its only sub-command is StartSceneInitCommand, which starts scene
 * initialisation.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;

namespace BraveRix.Fishing3D.Controller
{
    public class StartUpCommand : MacroCommand
    {
        override protected void InitializeMacroCommand()
        {
            AddSubCommand(() => new StartSceneInitCommand());
        }
    }
}

/*
 * Builds the PureMVC core named "AppFacade" and maps each app-level notification name to the
 * command class that handles it. Instance creates the facade through the framework's multiton on
 * first use and keeps it in a static field. Dispose only clears that field, so the core must also
 * be removed from the framework before a later Instance call builds a fresh one. StartUp is the
 * entry point: it applies device settings and then sends "StartUp", which runs StartUpCommand.
 */
using BraveRix.Controller;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Patterns.Facade;
using AssetBundles;
using LuaFramework;
using UnityEngine;

namespace BraveRix {
    public class AppFacade : Facade {
        public new const string NAME = "AppFacade";

        static IFacade instance;

        public static new IFacade Instance {
            get {
                // While the core is registered, the cached reference is returned without asking
                // the framework again.
                if (Facade.HasCore(NAME)) {
                    return instance;
                }

                instance = Facade.GetInstance(NAME, () => new AppFacade(NAME));
                return instance;
            }
        }

        public AppFacade(string key) : base(key) {
        }

        public virtual void Dispose() {
            instance = null;
        }

        protected override void InitializeModel() {
            base.InitializeModel();
        }

        protected override void InitializeView() {
            base.InitializeView();
        }

        protected override void InitializeController() {
            base.InitializeController();

            // Each registration stores a factory, so every notification of that name runs a
            // freshly created command.
            RegisterCommand("StartUp", () => new StartUpCommand());
            RegisterCommand("CheckAppUpdate", () => new CheckAppUpdateCommand());
            RegisterCommand("CheckResUpdate", () => new CheckResUpdateCommand());
            RegisterCommand("LoadingStageProgress", () => new LoadingStageProgressCommand());
            RegisterCommand("LoadScene", () => new LoadSceneCommand());
            RegisterCommand("LoadingFinished", () => new LoadingFinishedCommand());
            RegisterCommand("StartGame", () => new StartGameCommand());
            RegisterCommand("QuitGame", () => new QuitGameCommand());
            RegisterCommand("SwitchScreen", () => new SwitchScreenCommand());
            RegisterCommand("ModifyFrameRate", () => new ModifyFrameRateCommand());
            RegisterCommand("ModifyQualityLevel", () => new ModifyQualityLevelCommand());
            RegisterCommand("QuitApp", () => new QuitAppCommand());
        }

        public void StartUp() {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = Constants.GameFrameRate;

            SendNotification("StartUp", this);
        }
    }
}

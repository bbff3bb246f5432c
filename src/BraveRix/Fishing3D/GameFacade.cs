/*
 * Sets up and tears down the fishing game on the shared PureMVC facade. Initialize registers the
 * desk proxy, the command factories and the mediators in that order, then sends StartUp, which
 * leads to scene initialisation. Dispose removes the same registrations by their string names and
 * disposes the scene, path and fish-resource singletons. Each remove call must use exactly the
 * name its register call used, and other classes fetch proxies and mediators by these same names.
 */
using BraveRix.Fishing3D.Controller;
using BraveRix.Fishing3D.Model;
using BraveRix.Fishing3D.View;
using PureMVC.Interfaces;

namespace BraveRix.Fishing3D
{
    public class GameFacade : IGameFacade
    {
        /// <summary>
        /// Evaluated on each access, so every call goes to AppFacade.Instance rather than to a
        /// stored reference.
        /// </summary>
        protected IFacade Facade => AppFacade.Instance;

        #region 初始化
        public void Initialize()
        {
            // StartUp is sent last so the commands it triggers run after every proxy, command
            // factory and mediator is registered.
            InitializeModel();
            InitializeController();
            InitializeView();
            StartUp();
        }
        #endregion

        #region 销毁
        public void Dispose()
        {
            DisposeModel();
            DisposeView();
            DisposeController();
            // The singletons are disposed after the facade registrations are removed; PathManager
            // and FishResManager are the same instances that StartSceneInitCommand initialised.
            Singleton<SceneRuntime>.Instance.Dispose();
            Singleton<PathManager>.Instance.Dispose();
            Singleton<FishResManager>.Instance.Dispose();
        }
        #endregion
        #region Model
        /// <summary> 初始化模型 </summary>
        protected void InitializeModel()
        {
            // ServerMessageCommand retrieves this proxy by the name "SelfDeskProxy", so the string
            // must stay in step with it and with DisposeModel.
            Facade.RegisterProxy(new SelfDeskProxy("SelfDeskProxy", new SelfDeskModel()));
        }

        /// <summary> 移除模型 </summary>
        protected void DisposeModel()
        {
            Facade.RemoveProxy("SelfDeskProxy");
        }
        #endregion

        #region View
        /// <summary> 初始化视图 </summary>
        protected void InitializeView()
        {
            Facade.RegisterMediator(new SceneFishMediator("SceneFishMediator", new SceneFishView()));
            Facade.RegisterMediator(new SkillMediator("SkillMediator", new SkillView()));
            // TurretMediator is registered under the name "MatchMediator", which is also the name
            // DisposeView removes.
            Facade.RegisterMediator(new TurretMediator("MatchMediator", new TurretView()));
            Facade.RegisterMediator(new DropGoldMediator("DropGoldMediator", new DropGoldView()));
            Facade.RegisterMediator(new DropScoreCardMediator("DropScoreCardMediator", new DropScoreCardView()));
            Facade.RegisterMediator(new EffectMediator("EffectMediator", new EffectView()));
            Facade.RegisterMediator(new SceneMediator("Fishing3D.SceneMediator", new SceneView()));
            // ClearSceneCommand retrieves this mediator and SceneFishMediator by name, so renaming
            // either breaks the clear-scene path.
            Facade.RegisterMediator(new ClearSceneMediator("Fishing3D.ClearSceneMediator", new ClearSceneView()));
            Facade.RegisterMediator(new SceneFlagMediator("Fishing3D.FlagMediator", new SceneFlagView()));
            Facade.RegisterMediator(new BubbleMediator("BubbleMediator", new BubbleView()));
            Facade.RegisterMediator(new RobotMediator("RobotMediator", new RobotView()));
            Facade.RegisterMediator(new Fishing3DMediator("Fishing3DMediator", new Fishing3DView()));
        }

        /// <summary> 移除视图 </summary>
        protected void DisposeView()
        {
            Facade.RemoveMediator("SceneFishMediator");
            Facade.RemoveMediator("SkillMediator");
            Facade.RemoveMediator("MatchMediator");
            Facade.RemoveMediator("DropGoldMediator");
            Facade.RemoveMediator("DropScoreCardMediator");
            Facade.RemoveMediator("EffectMediator");
            Facade.RemoveMediator("Fishing3D.SceneMediator");
            Facade.RemoveMediator("Fishing3D.ClearSceneMediator");
            Facade.RemoveMediator("Fishing3D.FlagMediator");
            Facade.RemoveMediator("BubbleMediator");
            Facade.RemoveMediator("RobotMediator");
            Facade.RemoveMediator("Fishing3DMediator");
        }
        #endregion

        #region Controller
        /// <summary> 初始化控制器 </summary>
        protected void InitializeController()
        {
            // RegisterCommand takes factories, so a new command instance is created for each
            // notification; this matters for StartSceneInitCommand, whose completion flags live on
            // the instance.
            Facade.RegisterCommand(Notifications.StartUp, () => new StartUpCommand());
            Facade.RegisterCommand(Notifications.StartSceneInit, () => new StartSceneInitCommand());
            Facade.RegisterCommand(Notifications.ServerMessage, () => new ServerMessageCommand());
            Facade.RegisterCommand(Notifications.SelfSearchCanLockedFish, () => new SelfSearchCanLockedFishCommand());
            Facade.RegisterCommand(Notifications.OtherFindCanLockFish, () => new OtherFindCanLockFishCommand());
            Facade.RegisterCommand(Notifications.ClearScene, () => new ClearSceneCommand());
        }

        /// <summary> 移除控制器 </summary>
        protected void DisposeController()
        {
            Facade.RemoveCommand(Notifications.StartUp);
            Facade.RemoveCommand(Notifications.StartSceneInit);
            Facade.RemoveCommand(Notifications.ServerMessage);
            Facade.RemoveCommand(Notifications.SelfSearchCanLockedFish);
            Facade.RemoveCommand(Notifications.OtherFindCanLockFish);
            Facade.RemoveCommand(Notifications.ClearScene);
        }
        #endregion

        #region Other
        /// <summary> 游戏启动入口 </summary>
        public void StartUp()
        {
            // The body is this GameFacade; StartSceneInitCommand, the only sub-command shown, does
            // not read it.
            Facade.SendNotification(Notifications.StartUp, this);
        }
        #endregion
    }
}

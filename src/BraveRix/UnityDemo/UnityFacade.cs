/*
 * Multiton facade keyed "UnityFacade" that wires the demo's core. The three Initialize overrides
 * register UnityProxy, UnityMediator, and the StartUp and LoadScene commands. Instance creates the
 * core lazily, and StartUp sends the StartUp notification that reaches both StartUpCommand and
 * UnityMediator.
 */
using PureMVC.Patterns.Facade;
using PureMVC.Interfaces;
using BraveRix.UnityDemo.Controller;
using BraveRix.UnityDemo.Model;
using BraveRix.UnityDemo.View;

namespace BraveRix.UnityDemo
{
    public class UnityFacade : Facade
    {
        public const string NAME = "UnityFacade";

        private static IFacade instance;
        public static IFacade Instance
        {
            get
            {
                // Re-fetches the core when the cached reference is missing or the core was
                // removed, for example by UnityMain.OnDestroy calling RemoveCore, so a removed
                // facade is not handed out.
                if (instance == null || !Facade.HasCore(NAME))
                {
                    instance = Facade.GetInstance(NAME, () => { return new UnityFacade(NAME); });
                }
                return instance;
            }
        }

        /// <summary>
        /// Constructs a <c>UnityFacade</c> instance.
        /// </summary>
        /// <param name="key">The name of <c>UnityFacade</c> instance.</param>
        public UnityFacade(string key) : base(key) {}

        /// <summary>
        /// Initialize the <c>Model</c>.
        /// </summary>
        protected override void InitializeModel()
        {
            base.InitializeModel();
            // Registered after base.InitializeModel so the Model is in place to hold the proxy.
            RegisterProxy(new UnityProxy());
        }

        /// <summary>
        /// Initialize the <c>View</c>.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();
            // Registering here makes UnityMediator listen for StartUp before StartUp is ever sent.
            RegisterMediator(new UnityMediator(UnityMediator.NAME));
        }

        /// <summary>
        /// Initialize the <c>Controller</c>.
        /// </summary>
        protected override void InitializeController()
        {
            base.InitializeController();
            RegisterCommand(UnityConstants.StartUp, () => { return new StartUpCommand(); });
            // The notification body must be the scene name string that LoadSceneCommand passes to
            // LoadSceneAsync.
            RegisterCommand(UnityConstants.LoadScene, () => { return new LoadSceneCommand(); });
        }

        /// <summary>
        /// send <c>UnityFacade</c> "StartUp" notification.
        /// </summary>
        public void StartUp()
        {
            // The facade itself is the body, so receivers that read Body.GetType() get a non-null
            // value.
            SendNotification(UnityConstants.StartUp, this);
        }
    }
}

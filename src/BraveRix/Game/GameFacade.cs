using PureMVC.Patterns.Facade;
using PureMVC.Interfaces;
using BraveRix.Game.Controller;

namespace BraveRix.Game
{
    public class GameFacade : Facade
    {
        /// <summary>
        /// <c>GameFacade</c> name
        /// </summary>
        public const string NAME = "GameFacade";

        /// <summary>
        /// Cached so later calls skip the multiton lookup.
        /// </summary>
        private static IFacade instance;
        public static IFacade Instance
        {
            get
            {
                if (instance == null || !Facade.HasCore(NAME))
                {
                    // Facade.GetInstance returns the core stored under NAME, building it with the
                    // factory only on first use. The key must stay equal to the one UnityMain
                    // removes in OnDestroy.
                    instance = Facade.GetInstance(NAME, () => { return new GameFacade(NAME); });
                }
                return instance;
            }
        }

        /// <summary>
        /// Constructs a <c>GameFacade</c> instance.
        /// </summary>
        /// <param name="key">The name of <c>GameFacade</c> instance.</param>
        public GameFacade(string key) : base(key) {}

        /// <summary>
        /// Initialize the <c>Model</c>.
        /// </summary>
        protected override void InitializeModel()
        {
            base.InitializeModel();
        }

        /// <summary>
        /// Initialize the <c>View</c>.
        /// </summary>
        protected override void InitializeView()
        {
            base.InitializeView();
        }

        /// <summary>
        /// Initialize the <c>Controller</c>.
        /// </summary>
        protected override void InitializeController()
        {
            base.InitializeController();
            // Maps the StartUp name to a factory, so each notification gets a new StartUpCommand.
            RegisterCommand(GameConstants.StartUp, () => { return new StartUpCommand(); });
        }

        /// <summary>
        /// send <c>GameFacade</c> "StartUp" notification.
        /// </summary>
        public void StartUp()
        {
            // The facade is sent as the body. Handlers call Body.GetType() and need it non-null.
            SendNotification(GameConstants.StartUp, this);
        }
    }
}

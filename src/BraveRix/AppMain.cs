/*
 * Unity component that owns the app's lifetime: the first instance starts the facade, survives
 * scene loads and sends an "Update" notification each frame carrying the elapsed time. Instance
 * finds or creates the component on demand, and duplicates destroy themselves in Awake. Dispose
 * tears things down in order: the facade core is removed and its cached reference cleared before
 * the game object is destroyed, so a later Instance call starts from scratch.
 */
using LuaFramework;
using BraveRix.Controller;
using PureMVC.Patterns;
using PureMVC.Patterns.Facade;
using AssetBundles;
using UnityEngine;
using PureMVC.Interfaces;

namespace BraveRix {
    public class AppMain : global::Main {
        public static AppMain Instance {
            get {
                if (instance == null) {
                    Initialize();
                }
                return instance;
            }
        }
        static AppMain instance = null;

        private AppFacade appFacade;
        public AppFacade AppFacade { get { return appFacade; } }

        private uint currentTicks = 0;
        private uint lastTicks = 0;
        private float deltaTime = 0f;

        void Awake() {
            // This is also true when Initialize adds the component, since AddComponent runs Awake
            // before the static field is assigned.
            if (instance == null || instance == this) {
                instance = this;
                appFacade = BraveRix.AppFacade.Instance as AppFacade;
                appFacade.StartUp();
                DontDestroyOnLoad(this.gameObject);
            } else if (instance != this) {
                Destroy(this.gameObject);
            }
        }

        void Start() {

        }

        void Update() {
            try {
                currentTicks = GlobalTimer.Ticks;
                // Ticks are unsigned, so the difference stays correct when the counter wraps. The
                // first frame measures from zero and so covers all ticks so far. Example: going
                // from 1000 to 1016 gives 0.016.
                deltaTime = (currentTicks - lastTicks) * 0.001f;
                lastTicks = currentTicks;

                AppFacade.SendNotification("Update", deltaTime);
            } catch (System.Exception e) {
                Debug.LogErrorFormat("[ERROR] {0}", e.ToString());
            }
        }

        void OnDestroy() {

        }

        protected override void OnApplicationQuit() {
            base.OnApplicationQuit();
        }

        protected override void OnApplicationPause(bool pause) {
            base.OnApplicationPause(pause);
        }

        protected override void OnApplicationFocus(bool focus) {
            base.OnApplicationFocus(focus);
        }

        public static bool CheckFirstPackage(string gameName){
            return AssetBundleValidationOperation.CheckFirstPackage(gameName);
        }

        public static void Initialize(){
            if (instance != null){
                Debug.LogError("AppMain instance already exist!");
                return;
            }
            instance = GameObject.FindObjectOfType<AppMain>();
            if (instance == null){
                instance = new GameObject("AppMain").AddComponent<AppMain>();
            }
        }

        public static void Dispose() {
            if (instance != null) {
                if (instance) {
                    Facade.RemoveCore("AppFacade");
                    instance.appFacade.Dispose();
                }
                GameObject.Destroy(instance.gameObject);
                instance = null;
            }
        }
    }
}

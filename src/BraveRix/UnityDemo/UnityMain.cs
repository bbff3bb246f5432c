/*
 * MonoBehaviour entry point kept as one persistent instance. On Awake it fetches both facade cores
 * and sends each its StartUp notification, then survives scene loads. Update maps keys to demo
 * actions: removing the mediator, loading scenes through LoadScene notifications, starting and
 * stopping a logging coroutine, and timing a string switch against an int comparison. OnDestroy
 * removes both cores, so a later Instance access on either facade builds a fresh core.
 */
using UnityEngine;
using BraveRix.Game;
using PureMVC.Interfaces;
using PureMVC.Patterns.Facade;
using PureMVC.Patterns.Mediator;
using PureMVC.Patterns.Observer;
using System.Collections;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

namespace BraveRix.UnityDemo
{
    public class UnityMain : MonoBehaviour
    {
        private static UnityMain instance;
        public static UnityMain Instance
        {
            get
            {
                if (instance == null)
                {
                    // Falls back to a scene search when Awake has not set the field yet, for
                    // example when LoadSceneCommand reads Instance first.
                    instance = FindObjectOfType<UnityMain>();
                }
                return instance;
            }
        }

        private UnityFacade unityFacade;
        private GameFacade gameFacade;
        private IEnumerator routine;
        private Coroutine coroutine;
        /// <summary>
        /// Loop bound for the timing tests; the loops use &lt;=, so each makes 40001 passes.
        /// </summary>
        public const int testCount = 4*10000;

        public void Initialize()
        {
            // The cast to the concrete types is needed to reach StartUp.
            unityFacade = UnityFacade.Instance as UnityFacade;
            gameFacade = GameFacade.Instance as GameFacade;
            unityFacade.StartUp();
            gameFacade.StartUp();
        }

        private void Awake()
        {
            // Only the first instance initializes the facades. A duplicate UnityMain arriving with
            // a later scene destroys its own GameObject, so StartUp is not sent twice.
            if (instance == null || instance == this)
            {
                instance = this;
                Initialize();
                // Keeps this object across scene loads, so coroutines started on it by
                // LoadSceneCommand keep running.
                DontDestroyOnLoad(gameObject);
            }
            else if (instance != this)
            {
                Destroy(gameObject);
            }    
        }

        void Start()
        {
        }

        void Update()
        {
            if(Input.GetKeyDown(KeyCode.Space))
            {
                // The name matches UnityMediator.NAME, under which UnityFacade registered the
                // mediator.
                unityFacade.RemoveMediator("UnityMediator");
                Debug.LogFormat("[Debug] {0} => {1}", Mediator.NAME, "UnityMediator");
            }
            else if(Input.GetKeyDown(KeyCode.F1))
            {
                // The body is the scene name, which LoadSceneCommand passes to
                // SceneManager.LoadSceneAsync; the scene must be in the build settings.
                unityFacade.SendNotification(UnityConstants.LoadScene, "Example X - Character");
            }
            else if(Input.GetKeyDown(KeyCode.F2))
            {
                unityFacade.SendNotification(UnityConstants.LoadScene, "UnityMVC");
            }
            else if(Input.GetKeyDown(KeyCode.F3))
            {
                // Each F3 press starts another coroutine and overwrites both fields, so F4 stops
                // only the most recent one.
                routine = CoroutineTest();
                coroutine = StartCoroutine(routine);
            }
            else if(Input.GetKeyDown(KeyCode.F4))
            {
                StopCoroutine(routine);
                StopCoroutine(coroutine);
            }
            else if(Input.GetKeyDown(KeyCode.F5))
            {
                // Runs the two timing loops back to back so their elapsed milliseconds can be
                // compared in the log.
                NotificationStringTypeTest();
                NotificationStringIntTest();
            }
        }    

        private IEnumerator CoroutineTest()
        {
            int loopCount = 0;
            while(true)
            {
                loopCount++;
                yield return null;
                // The log comes after the yield, so the first message shows loopCount 1 one frame
                // after the start.
                Debug.LogFormat("[DEBUG] CroutineTest loop count: {0}", loopCount);
            }
        }

        /// <summary>
        /// Must be const to serve as a switch case label; targetString equals it, so every pass
        /// takes that case.
        /// </summary>
        public const string NotificationString = "NotificationStringNotificationStringNotificationStringNotificationStringNotificationStringNotificationStringNotificationStringa";
        public const int NotificationInt = int.MaxValue;
        public void NotificationStringTypeTest()
        {
            string targetString = NotificationString;
            var watch = new Stopwatch();
            watch.Start();
            for (int i = 0; i <= testCount; i++)
            {
                switch (targetString)
                {
                    case NotificationString:
                        break;
                }
            }
            watch.Stop();
            Debug.LogFormat("[DEBUG] NotificationStringTypeTest cost: {0}", watch.ElapsedMilliseconds);
        }

        public void NotificationStringIntTest()
        {
            int targetInt = NotificationInt;
            var watch = new Stopwatch();
            watch.Start();
            for (int i = 0; i <= testCount; i++)
            {
                // The condition is true on every pass, so the loop measures only the int
                // comparison.
                if (targetInt == NotificationInt)
                {
                    continue;
                }
            }
            watch.Stop();
            Debug.LogFormat("[DEBUG] NotificationIntTypeTest cost:    {0}",watch.ElapsedMilliseconds);
        }

        void OnDestroy()
        {
            // Only the live instance removes the cores, so destroying a duplicate does not tear
            // down facades still in use; the literals equal the two facades' NAME constants.
            if (instance == this)
            {
                Facade.RemoveCore("UnityFacade");
                Facade.RemoveCore("GameFacade");
            }
        }
    }
}

/*
 * Moves the player along a rhythm track, scores each tap against the next map action and ends the
 * run when the player leaves the road or reaches the finish. MovementUpdate steers the player
 * every frame from currAction toward nextAction. PlayerActionInTouch scores a tap, moves
 * nextAction into currAction and fetches the next action. CheckRaycastWhileMovement polls for the
 * road under the player and calls Die. EnableTouch places the player at the start or at the saved
 * star checkpoint, and the first tap after it starts the music and the game. An attached Lua table
 * gets hooks at each stage, with a monitorData table filled just before each call.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using LuaInterface;
using System.Collections;
using System;
using System.Linq;
using Random = UnityEngine.Random;

namespace BraveRix.Electric
{
    public class PlayerController : MonoBehaviour
    {
        /// <summary>
        /// Drives the camera math in PlayerActionInTouch. Level 1 gives a minimum zoom of
        /// (5-1)*0.8+0.6 = 3.8 and a rotation bound of (8-1)*0.5 = 3.5.
        /// </summary>
        public int smoothCameraLevel = 1;
        /// <summary>
        /// Seconds passed to character.Die and used as the music fade time. It is also the delay
        /// before Die kills the trails.
        /// </summary>
        public float timeDelayDie = 1.5f;
        [HideInInspector]
        public bool isStart;
        [HideInInspector]
        public bool isCanTouch;

        [HideInInspector]
        public bool isHighScore;

        [HideInInspector]
        public bool isPause;

        [HideInInspector]
        public bool isCompleted;

        [HideInInspector]
        public bool moveEfxOnlyPerfect = true;

        [Header("Light Settings")]
        public DynamicLight2D.DynamicLight dynLight;
        public Vector3 dynLightPoint = new Vector3(3, 6, 0);
        public bool isSupportLightEffect = true;

        [Header("Character Settings")]
        [HideInInspector]
        public float speed = 1;
        /// <summary>
        /// While process is below 20%, a tap farther than this from the next action point is
        /// ignored, unless that action is a star.
        /// </summary>
        private float minDistanceForTouch = 4;
        /// <summary>
        /// Only taps within this distance of the action point add their timing offset to
        /// tapOffsetList. Die averages that list into autoLatencyForUser.
        /// </summary>
        public float autoLatencyBound = 0.35f;
        /// <summary>
        /// Seconds over which MovementUpdate blends the heading after a tap. StartGame sets it from
        /// maxTimeToCorrect and deltaLevels, and each counted star sets it again.
        /// </summary>
        public float timeToCorrentRoad = 1;
        float maxTimeToCorrect = 1;

        [HideInInspector]
        public DefaultCharacter character;
        public PlayerState lastAction;
        public PlayerState currAction;
        public PlayerState nextAction;

        /// <summary>
        /// Die sets this to the star count. A non-reset EnableTouch respawns the player at the map
        /// for this star.
        /// </summary>
        public int savePointAtStar;

        List<PlayerTrail> currTrails;

        [HideInInspector]
        public bool waitForPause;

        /// <summary>
        /// The *Saving fields are a snapshot taken at each star action. EnableTouch restores them
        /// so a reborn run resumes from the last star.
        /// </summary>
        private int perfectCount = 0;
        private int perfectCountSaving;
        /// <summary>
        /// Base value multiplied by each perfectRanks entry to get the streak thresholds. With 5
        /// these are 5, 10, 25, 50, 100 and 250.
        /// </summary>
        public int perfectRank = 5;
        private float[] perfectRanks = { 1, 2, 5, 10, 20, 50 };
        private int star;
        private int scoreSaving;
        private Coroutine checkingAliveCoroutine;
        private Vector3 currentVelocity;
        private MapChild lastMapChild;
        
        /// <summary>
        /// Each CheckPerfect call adds one; the count is the divisor of perfectRate.
        /// </summary>
        private int actionCount;
        private int actionCountSaving;
        private float elapsedTime;
        private float totalTime;
        /// <summary>
        /// Song progress as a percentage, elapsedTime*100/totalTime, clamped to 0..100.
        /// </summary>
        private float process;
        private float perfectRate = 0f;

        public int mapCount;
        /// <summary>
        /// When true, Update keeps MovementUpdate running after death for the 0.05 s window set in
        /// Die.
        /// </summary>
        private bool waitForDie;

        public List<float> tapOffsetList;
        public float autoLatencyForUser;

        /// <summary>
        /// Counts down every frame and may go negative. EnableTouch ignores non-reset calls made
        /// within 0.5 s of the previous one.
        /// </summary>
        private float rebornDelayTime;
        private float anglePerfect, angleReal;
        private float elapsedToCorrectRoad = 0;
        /// <summary>
        /// Indexed by star count, clamped to the array bounds. Each entry is read as thousandths of
        /// maxTimeToCorrect to remove from the correction time.
        /// </summary>
        private float[] deltaLevels;
        
        private int currentScore;
        /// <summary>
        /// Current streak of perfect taps; any non-perfect tap sets it back to 0.
        /// </summary>
        private int currentPerfectRank;
        /// <summary>
        /// Highest rank index reached in the run, set when a higher threshold is crossed.
        /// </summary>
        public int maxPerfectRanksInGame;
        private int currentRank;

        #region LUA Handler
        /// <summary>
        /// The Lua peer of this component; OnDestroy disposes it. The hook fields below are looked
        /// up from it by name, and every call site checks its hook for null first.
        /// </summary>
        private LuaTable luaSelf;
        private LuaFunction onActionInTouch;
        private LuaFunction onReset;
        private LuaFunction onStartGame;
        private LuaFunction onEndGame;
        private LuaFunction checkCanPlay;
        private LuaFunction onCheckPerfect;
        private LuaFunction onUpdate;
        private LuaTable luaMonitorData;
        #endregion

        /// <summary>
        /// Creates the states and lists that the touch, movement and reset code read. nextAction
        /// stays null until EnableTouch fetches one.
        /// </summary>
        void Awake()
        {
            currAction = new PlayerState();
            lastAction = new PlayerState();
            currTrails = new List<PlayerTrail>();
            tapOffsetList = new List<float>();

        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
            // Stops the road polling so it cannot call Die on a disabled object.
            if (checkingAliveCoroutine != null) StopCoroutine(checkingAliveCoroutine);
        }

        // Update is called once per frame
        void Update()
        {
            // Movement runs only while started and not paused, or during the short waitForDie
            // window after a death.
            if ((isStart && !isPause) || waitForDie)
                MovementUpdate();

            rebornDelayTime -= Time.deltaTime;
        }

        void OnDestroy()
        {
            if (luaSelf != null)
            {
                luaSelf.Dispose();
                luaSelf = null;
            }
        }

        /// <summary>
        /// Must run before the first start so the hooks are in place. Any hook missing from the
        /// table is simply skipped.
        /// </summary>
        public void AttachLua(LuaTable luaObject)
        {
            luaSelf = luaObject;
            onActionInTouch = luaSelf.GetLuaFunction("OnActionInTouch");
            onReset = luaSelf.GetLuaFunction("OnReset");
            onStartGame = luaSelf.GetLuaFunction("OnStartGame");
            onEndGame = luaSelf.GetLuaFunction("OnEndGame");
            checkCanPlay = luaSelf.GetLuaFunction("CheckCanPlay");
            onCheckPerfect = luaSelf.GetLuaFunction("OnCheckPerfect");
            onUpdate = luaSelf.GetLuaFunction("OnUpdate");
            luaMonitorData = luaSelf["monitorData"] as LuaTable;
        }

        public void TouchHandle()
        {
            PlayerActionInTouch();
        }

        /// <summary>
        /// Ignored while the map is loading, while touch is disabled or while paused. The first
        /// accepted tap only starts the game.
        /// </summary>
        private void PlayerActionInTouch()
        {
            if (Helper.mapRegenaration.isLoading || !isCanTouch || isPause) return;

            if (!isStart)
            {
                StartCoroutine(StartGameAfterMusic());
                return;
            }

            // Taps in the first 0.2 s are ignored. So are taps when there is no next action, or
            // when the next action is below MapType.UP and is not a jump.
            if (elapsedTime <= 0.2f || nextAction == null || (nextAction.mapType < MapType.UP && !nextAction.isJump)) return;
            elapsedToCorrectRoad = 0;

            Vector3 nextPoint = nextAction.point;
            float range = (nextPoint - transform.position).magnitude;

            if (process < 20f && range > minDistanceForTouch && !nextAction.isStar)
            {
                return;
            }

            // Bonus is 1 for a perfect tap and 0 otherwise. It counts at once, but actionCount
            // only grows when the delayed CheckPerfect runs.
            int bonus = GetBonusByRange(range);
            perfectCount += bonus;

            bool isCurrentActionCamera = currAction.isCamera;

            if (range <= autoLatencyBound) tapOffsetList.Add(elapsedTime - nextAction.atTime);
            // The next action becomes the current one, but its point is replaced by the player's
            // real position. Heading is then measured from where the tap actually happened, and
            // lastAction keeps a copy for Die.
            nextAction.CopyTo(currAction);
            currAction.point = transform.position;
            currAction.CopyTo(lastAction);

            if (currAction.isJump)
                Jump(0.3f); 

            // Star actions save the counters before this tap's score is added by SetPerfectRank.
            // The star counts only if the star point is less than 1 unit below the player.
            if (currAction.isStar)
            {
                perfectCountSaving = perfectCount;
                actionCountSaving = actionCount;
                scoreSaving = currentScore;
                float nextAtStarY = nextPoint.y;
                float currentPosY = transform.position.y;
                if (nextAtStarY - currentPosY > -1f)
                {
                    star++;
                    // For example, with maxTimeToCorrect 1 and a deltaLevels entry of 200, this
                    // gives 1 - 1*200*0.001 = 0.8 s.
                    timeToCorrentRoad = maxTimeToCorrect - maxTimeToCorrect * deltaLevels[Mathf.Clamp(star, 0, deltaLevels.Length - 1)] * 0.001f;
                    Debug.Log("timeToCorrentRoad: " + timeToCorrentRoad);
                }
            }

            // Runs as a coroutine 0.5 s later, so it reads perfectCount and elapsedTime as they
            // are then.
            DelayedCall(0.5f, () =>
            {
                CheckPerfect();
            });

            SetPerfectRank(bonus);

            // processForCam splits the song into sevenths: at the halfway point it is floor(3.5) =
            // 3. Since it is an integer, the 1.75 test means "at least 2". Zoom is chosen when a
            // random value in [0, 20-p) is at most p plus a threshold. The zoom is Clamp(6-1.5p,
            // minZoom, 4), so p = 2 at level 1 gives 3.8.
            if (GameLevelHelper.Active)
            {
                float processForCam = (Mathf.FloorToInt(elapsedTime * 7f / totalTime));
                float moveCamToRighBound = (8 - smoothCameraLevel) * 0.5f;
                float moveCamToRightMul = smoothCameraLevel == 1 ? 1 : 2;
                float minZoomCam = (5 - smoothCameraLevel) * 0.8f + 0.6f;
                if (processForCam >= 1.75f)
                {
                    float randomZoom = UnityEngine.Random.Range(0, 20 - processForCam);
                    float randomThreshold = (Config.gameConfig.easyMode) ? (0.075f * (Config.curTrack.level - 1)) : (0.6f * smoothCameraLevel);
                    if (randomZoom <= processForCam + randomThreshold)
                    {
                        CameraFollow.instance.SetZoom(Mathf.Clamp(6 - processForCam * 1.5f, minZoomCam, 4), false);
                    }
                }
                if (isCurrentActionCamera)
                {
                    // Rotates by ±45 degrees at random. The angle doubles only when processForCam
                    // exceeds the bound and smoothCameraLevel is not 1.
                    float angle = 45 * ((Random.Range(0, 2) != 0) ? 1 : -1) * (processForCam > moveCamToRighBound ? moveCamToRightMul : 1);
                    CameraFollow.instance.SetRotate(angle, Mathf.Clamp(6 - processForCam * 1.5f, minZoomCam, 4));
                }
            }
            else
            {
                // Same numbers as above, but zoom and rotation are applied together in one Change
                // call. This happens only when the random zoom test passes, whatever
                // currAction.isCamera is.
                float processForCamLevel2 = (Mathf.FloorToInt(elapsedTime * 7f / totalTime));
                float moveCamToRighBoundLevel2 = (8 - smoothCameraLevel) * 0.5f;
                float moveCamToRightMulLevel2 = smoothCameraLevel == 1 ? 1 : 2;
                float minZoomCamLevel2 = (5 - smoothCameraLevel) * 0.8f + 0.6f;
                float randomZoomLevel2 = UnityEngine.Random.Range(0, 20 - processForCamLevel2);
                if (processForCamLevel2 >= 1.75f)
                {
                    float randomThresholdLevel2 = (Config.gameConfig.easyMode) ? (0.075f * (Config.curTrack.level - 1)) : (0.6f * smoothCameraLevel);
                    float angleLevel2 = 45 * ((Random.Range(0, 2) != 0) ? 1 : -1) * (processForCamLevel2 > moveCamToRighBoundLevel2 ? moveCamToRightMulLevel2 : 1);
                    if (randomZoomLevel2 <= processForCamLevel2 + randomThresholdLevel2)
                    {
                        CameraFollow.instance.Change(Mathf.Clamp(6 - processForCamLevel2 * 1.5f, minZoomCamLevel2, 4), angleLevel2);
                    }
                }
            }

            // Points the character from the current point to the next action, or toward the end
            // piece when actions run out. Atan2 measures from the x axis, so subtracting 90 makes
            // straight up 0; a zero vector gives -90.
            nextAction = Helper.mapRegenaration.GetNextAction();
            Vector3 nextVelocity = Vector3.zero;
            if (nextAction != null)
            {
                nextVelocity = nextAction.point - currAction.point;
                mapCount = nextAction.index;
            }
            else
            {
                MapChild endMapChild = Helper.mapRegenaration.GetEnd();
                if (endMapChild != null)
                {
                    nextVelocity = (endMapChild.transform.position - currAction.point).normalized;
                }
            }
            float angle2 = Mathf.Atan2(nextVelocity.y, nextVelocity.x) * Mathf.Rad2Deg - 90;
            character.SetDirector(angle2);

            // process, elapsedTime and totalTime are written here only when there is no update
            // hook, because MovementUpdate writes them every frame otherwise. currActionPoint is
            // the target point the tap was for, and playerPoint is where the player was.
            if (onActionInTouch != null)
            {
                if (luaMonitorData != null)
                {
                    luaMonitorData["perfectCount"] = perfectCount;
                    luaMonitorData["currScore"] = currentScore;
                    luaMonitorData["starCount"] = star;
                    if (onUpdate == null)
                    {
                        luaMonitorData["process"] = process;
                        luaMonitorData["elapsedTime"] = elapsedTime;
                        luaMonitorData["totalTime"] = totalTime;
                    }
                    luaMonitorData["totalActions"] = Helper.mapRegenaration.GetTotalActionCount();
                    luaMonitorData["remainingActions"] = Helper.mapRegenaration.GetRemainingActionCount();
                    luaMonitorData["currActionIsStar"] = currAction.isStar;
                    luaMonitorData["currActionIsJump"] = currAction.isJump;
                    luaMonitorData["currActionIndex"] = currAction.index;
                    luaMonitorData["currActionPoint"] = nextPoint;
                    luaMonitorData["playerPoint"] = currAction.point;
                    luaMonitorData["playerToActionRange"] = range;
                    luaMonitorData["mapCount"] = mapCount;
                    luaMonitorData["isPerfect"] = (bonus == 1 ? true : false);
                    luaMonitorData["currPerfectRank"] = currentPerfectRank;
                    luaMonitorData["currRank"] = currentRank;
                }
                onActionInTouch.Call(luaSelf);
            }
        }

        private int GetBonusByRange(float range)

        {
            // Strictly less than: a tap exactly at pointBonusRange is not perfect.
            if(range < Config.gameConfig.pointBonusRange)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// timePerFrame is the audio latency plus the learned user offset. If it is negative, the
        /// game starts first and the music starts once elapsedTime reaches -timePerFrame. Otherwise
        /// the music starts first and the game waits until music time passes elapsedTime +
        /// timePerFrame. isCanTouch is off meanwhile so extra taps do nothing.
        /// </summary>
        IEnumerator StartGameAfterMusic()
        {
            if (!CheckCanPlay()) {
                yield break;
            }
            if (tapOffsetList != null) tapOffsetList.Clear();
            isCanTouch = false;
            float timePerFrame = MusicController.latency + autoLatencyForUser;
            WaitForSeconds wait0dot1s = new WaitForSeconds(0.1f);

            character.Move();

            if (timePerFrame < 0)
            {
                isStart = true;
                isCanTouch = true;

                StartGame();

                while (elapsedTime + timePerFrame < 0)
                {
                    yield return wait0dot1s;
                }

                MusicController.Play(elapsedTime, false);
                yield break;
            }

            MusicController.Play(elapsedTime, false);
            // If the music stops before that point, the start is abandoned and touch is
            // re-enabled, leaving isStart false so a later tap retries.
            while (MusicController.TimeReal < (elapsedTime + timePerFrame))
            {
                if (!MusicController.IsRealPlaying)
                {
                    isStart = false;
                    isCanTouch = true;
                    yield break;
                }
                yield return wait0dot1s;
            }

            if (MusicController.IsRealPlaying)
            {
                isStart = true;
                isCanTouch = true;
                StartGame();
            }
        }

        private void StartGame()
        {
            // Process is recomputed from the elapsedTime that EnableTouch set, so a reborn run
            // starts from its checkpoint's progress.
            process = Mathf.Clamp(elapsedTime * 100f / totalTime, 0f, 100f);

            SpawnTrail();

            isPause = false;
            isCompleted = false;
            waitForDie = false;
            // Handle kept so Die, OnDisable and a second start can stop the road polling.
            checkingAliveCoroutine = StartCoroutine(CheckRaycastWhileMovement());

            maxTimeToCorrect = GameLevelHelper.GetAutoCorrect(Config.curTrack.index);
            elapsedToCorrectRoad = 0;
            
            deltaLevels = GameLevelHelper.GetDeltaLevels();
            timeToCorrentRoad = maxTimeToCorrect - maxTimeToCorrect * deltaLevels[Mathf.Clamp(star, 0, deltaLevels.Length - 1)] * 0.001f;
            // A deltaLevels entry of 1000 or more would make the time zero or negative, which
            // would break the division in MovementUpdate, so 1 s is used instead.
            if (timeToCorrentRoad <= 0)
            {
                timeToCorrentRoad = 1;
            }

            if (onStartGame != null) onStartGame.Call(luaSelf);
        }

        /// <summary>
        /// Ends a run either by falling off or, when isCompleted is set, by finishing.
        /// </summary>
        private void Die()
        {
            // The average tap offset becomes the user latency for the next StartGameAfterMusic.
            if (tapOffsetList.Count > 0) autoLatencyForUser = tapOffsetList.Average();
            process = Mathf.Clamp(elapsedTime * 100f / totalTime, 0f, 100f);
            // An unfinished run never reports 100%.
            if (!isCompleted && process >= 100)
            {
                process = 99;
            }

            try
            {
                // Without a first star, progress is capped just below the first checkpoint; with
                // at most one star, just below the second. If either index fails, star is reset to
                // 0 and Die carries on.
                if (star <= 0 && process >= Helper.mapRegenaration.realCheckpointProcess[0])
                {
                    process = Helper.mapRegenaration.realCheckpointProcess[0] - 1;
                }

                if (star <= 1 && process >= Helper.mapRegenaration.realCheckpointProcess[1])
                {
                    process = Helper.mapRegenaration.realCheckpointProcess[1] - 1;
                }
            }

            catch (Exception e)
            {
                star = 0;
                Debug.Log("PlayerController Die throw ex 1: " + e.Message + " " + e.StackTrace);
            }

            int starTemp = star;
            // EnableTouch reads this to choose the respawn map.
            savePointAtStar = starTemp;
            float processTemp = process;
            try
            {
                processTemp = (starTemp > 0) ? Mathf.Max(Config.gameConfig.pointStar[starTemp - 1], process) : process;

            }

            catch (Exception e)
            {
                star = 0;
                Debug.Log("ProcessTemp" + processTemp + " PlayerController Die throw ex 2: " + e.Message + " " + e.StackTrace);
            }

            // Counts the final action and reports the final rate before the end hook fires.
            CheckPerfect();

            character.Die(isCompleted, timeDelayDie, ()=>
            {
                CameraFollow.instance.transform.DOShakePosition(1f, 1f, 10);
            });

            DOVirtual.DelayedCall(timeDelayDie, () =>
            {
                foreach (PlayerTrail t in currTrails)
                {
                    if (t) t.Kill(true);
                }
                currTrails.Clear();
            });

            Helper.EnableEasyTouch(false);
            // After a death that is not mid-jump, the player keeps moving for 0.05 s. Then both
            // states are replaced with fresh ones.
            if (!lastAction.isJump)
            {
                waitForDie = true;
                DOVirtual.DelayedCall(0.05f, () =>
                {
                    waitForDie = false;
                    currAction = new PlayerState();
                    lastAction = new PlayerState();
                });
            }

            // The end hook fires 1.5 s after the music has finished fading, with isCompleted as
            // its argument.
            MusicController.Stop(
            actionOnDone: () =>
            {
                DOVirtual.DelayedCall(1.5f, () =>
                {
                    if (onEndGame != null)
                    {
                        onEndGame.Call(luaSelf, isCompleted);
                    }
                });
            }
            , pitch: true, fadeTime: timeDelayDie);

            isStart = false;
            isCanTouch = false;
            isHighScore = false;

            if (checkingAliveCoroutine != null) StopCoroutine(checkingAliveCoroutine);
        }

        /// <summary>
        /// Update skips movement and taps are ignored while isPause is set.
        /// </summary>
        public void Pause()
        {
            waitForPause = false;
            isPause = true;
            MusicController.Pause(true);
            character.Idle();
        }

        public void Resume()
        {
            isPause = false;
            MusicController.Pause(false);
            character.Move();
        }

        /// <summary>
        /// isReset clears all counters and the score for a fresh start. Otherwise the player is
        /// reborn at the map for savePointAtStar with the saved counters.
        /// </summary>
        public void EnableTouch(bool isReset, bool isAtStar = true)
        {
            if (rebornDelayTime > 0 && !isReset) return;

            rebornDelayTime = 0.5f;
            Helper.EnableEasyTouch(true);
            if (isReset)
            {
                savePointAtStar = 0;
                perfectCount = 0;
                actionCount = 0;
                perfectCountSaving = 0;
                actionCountSaving = 0;
                scoreSaving = 0;
                star = 0;
                SetPerfectRank(-1);
            }

            //Init player vars
            currentVelocity = Vector3.up;
            lastMapChild = null;
            isCanTouch = true;
            isStart = false;
            isPause = false;
            waitForPause = false;

            character.StartGame();

            //Init MapChild player will play on
            int mapCountTemp = 0;
            MapChild mapChild = null;
            // If no map exists for that star, the player starts at the origin with time 0;
            // otherwise at the map's position and time.
            mapChild = Helper.mapRegenaration.GetMapAtStar(savePointAtStar, out mapCountTemp);

            if (mapChild == null)
            {
                transform.position = Vector2.zero;
                elapsedTime = 0;
            }
            else
            {
                transform.position = mapChild.transform.position;
                elapsedTime = mapChild.playerState.atTime;
            }

            mapCount = mapCountTemp + 1;
            Helper.mapRegenaration.Reborn(mapCountTemp);

            // On the first map, the player starts heading UP. Otherwise one action is fetched just
            // to copy its type and jump flag into currAction, and the one after it becomes
            // nextAction.
            if (mapCountTemp == 0)
            {
                currAction.mapType = MapType.UP;
                nextAction = Helper.mapRegenaration.GetNextAction();
            }
            else
            {
                PlayerState lastAction = Helper.mapRegenaration.GetNextAction();
                currAction.mapType = lastAction.mapType;
                currAction.isJump = lastAction.isJump;
                nextAction = Helper.mapRegenaration.GetNextAction();
            }

            currAction.point = transform.position;
            dynLight.transform.position = transform.position + dynLightPoint;

            CameraFollow.instance.SetRotate(-1, 1f);
            CameraFollow.instance.SetZoom(0.5f, true);

            // Must be set before CheckPerfect, which divides by totalTime.
            totalTime = Helper.mapRegenaration.midiDuration;
            

            // This raises actionCount, but the restore below overwrites it with the saved value.
            CheckPerfect();

            // Starting on the first map discards any snapshot, so nothing carries over from a
            // previous run.
            if(mapCountTemp == 0)
            {
                perfectCountSaving = 0;
                actionCountSaving = 0;
                elapsedTime = 0;
                star = 0;
            }

            perfectCount = perfectCountSaving;
            actionCount = actionCountSaving;
            currentScore = scoreSaving;

            if (nextAction != null)
            {
                Vector3 nextVelocity = nextAction.point - currAction.point;
                float angle = Mathf.Atan2(nextVelocity.y, nextVelocity.x) * Mathf.Rad2Deg - 90;
                character.SetDirector(angle);
            }
            else
            {
                character.SetDirector(0);
            }

            if(onReset != null) onReset.Call(luaSelf, isReset, mapCountTemp);
        }

        /// <summary>
        /// By default the player heads up. With no usable next action, it heads toward the end
        /// piece, which is cached in lastMapChild, or else along currAction's own velocity.
        /// </summary>
        private void MovementUpdate()
        {
            currentVelocity = Vector3.up;
            if (nextAction == null || nextAction.point == Vector3.zero)
            {
                if(lastMapChild == null)
                {
                    lastMapChild = Helper.mapRegenaration.GetEnd();
                }
                if (lastMapChild != null)
                {
                    currentVelocity = (lastMapChild.transform.position - currAction.point).normalized;
                }
                else 
                    currentVelocity = currAction.GetVelocity();
            } else {
                Vector3 perfectDirector = (nextAction.point - currAction.point).normalized;
                anglePerfect = Mathf.Round(Mathf.Atan2(perfectDirector.y, perfectDirector.x) * Mathf.Rad2Deg);
                angleReal = currAction.GetRotate();

                // Folds the target angle into ±45 degrees of the current one by a single ±90 step.
                // For example, real 0 and perfect 60 gives -30.
                if (anglePerfect > angleReal + 45)
                {
                    anglePerfect -= 90;
                }
                if (anglePerfect < angleReal - 45)
                {
                    anglePerfect += 90;
                }

                // elapsedToCorrectRoad can pass timeToCorrentRoad by one frame, but Mathf.Lerp
                // clamps t to 0..1. The angle moves from angleReal toward 2*angleReal -
                // anglePerfect, and the vector uses a negated cosine for x.
                float intY = (elapsedToCorrectRoad / timeToCorrentRoad);
                float angle = Mathf.Lerp(angleReal, angleReal * 2 - anglePerfect, intY);

                currentVelocity.Set(-Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad), 0);
            }

            elapsedTime += Time.deltaTime;

            if (isCompleted) currentVelocity = Vector3.zero;

            // Translate works in the player's local space. The speed is speed*60 units per second,
            // so 1 unit per frame at 60 fps when speed is 1.
            Vector3 translateVelocity = currentVelocity * speed * 60f * Time.smoothDeltaTime;
            transform.Translate(translateVelocity);
            dynLight.transform.position = transform.position + dynLightPoint;
            if (elapsedToCorrectRoad < timeToCorrentRoad)
            {
                elapsedToCorrectRoad += Time.smoothDeltaTime;
            }

            if (onUpdate != null)
            {
                if (luaMonitorData != null)
                {
                    luaMonitorData["process"] = process;
                    luaMonitorData["elapsedTime"] = elapsedTime;
                    luaMonitorData["totalTime"] = totalTime;
                }
                onUpdate.Call();
            }
        }

        IEnumerator CheckRaycastWhileMovement()
        {
            // A raycast with a zero direction only picks up colliders at the probe point itself,
            // so this checks what lies under the player every 0.05 s.
            int mapLayer = LayerMask.GetMask("Default");

            string mapTag = "Tag 1";
            string jumpTag = "Tag 2";
            string startTag = "Tag 0";
            WaitForSeconds wait0dot05s = new WaitForSeconds(0.05f);

            while (true)
            {
                // No check while the character is jumping.
                if (character.isJumping)
                {
                    yield return wait0dot05s;
                    continue;
                }
                bool onRoad = false;
                // During a jump action the probe sits slightly ahead along the velocity.
                Vector3 delta = (currAction.isJump) ? currAction.GetVelocity() * 0.1f : Vector3.zero;
                Vector3 raycastPos = transform.position + delta;

                RaycastHit2D hit = Physics2D.Raycast(raycastPos, Vector3.zero, Mathf.Infinity, mapLayer);
                if (hit.collider != null)
                {
                    if (hit.collider.CompareTag(mapTag) || hit.collider.CompareTag(jumpTag))
                    {
                        onRoad = true;
                        yield return wait0dot05s;
                    }
                    else if (hit.collider.CompareTag(startTag))
                    {
                        onRoad = true;
                        Vector3 hitPos = hit.transform.position;
                        Vector3 playerPos = transform.position;
                        float playerY = playerPos.y;
                        // Touching the start-tagged piece level with or above the player ends the
                        // run as completed with 3 stars. The 5-second guard keeps the piece at the
                        // start of the run from counting.
                        if (hitPos.y - playerY < 0.25f && elapsedTime > 5f)
                        {
                            star = 3;
                            isCompleted = true;
                            Die();
                            CameraFollow.instance.SetZoom(1, true);
                            yield break;
                        }
                        yield return null;
                        continue;
                    }
                }

                if (!onRoad)
                {
                    // Off the road, the player dies only once its x scale is at most 1; while it
                    // is larger, polling continues.
                    if (transform.GetScaleX() <= 1.0f) break;
                    yield return wait0dot05s;
                }
            }

            Die();
        }

        private void CheckPerfect()
        {
            actionCount++;
            // CHECK SONG PROCESS HERE
            process = Mathf.Clamp(elapsedTime * 100f / totalTime, 0f, 100f);
            if (!isCompleted && process >= 100)
            {
                process = 99;
            }
            // For example, 8 perfect taps out of 10 actions gives 80.
            perfectRate = Mathf.Clamp((float)perfectCount * 100 / actionCount, 0, 100);
            
            if (onCheckPerfect != null)
            {
                if (luaMonitorData != null)
                {
                    luaMonitorData["perfectRate"] = perfectRate;
                    luaMonitorData["actionCount"] = actionCount;
                    luaMonitorData["perfectCount"] = perfectCount;
                    luaMonitorData["process"] = process;
                    luaMonitorData["elapsedTime"] = elapsedTime;
                    luaMonitorData["totalTime"] = totalTime;
                }
                onCheckPerfect.Call(luaSelf);
            }
        }

        private bool CheckCanPlay()
        {
            if (checkCanPlay != null)
            {
                // Without the hook, play is always allowed.
                return checkCanPlay.Invoke<bool>();
            }
            return true;
        }

        public void CheckParticleCollision()
        {
            character.SetMoveParticleCollisionEnable(Config.gameConfig.graphicQuality > GraphicQuality.Off);
        }

        private void Jump(float offset)
        {
            // Turns the jump distance plus offset into seconds at speed*60 units per second. For
            // example, with speed 1 and a distance of 3.3 this is 0.055.
            float yOfset = (MidiToGame.jumpDistance + offset) / (speed * 60);
            character.Jump(yOfset, () =>
            {
                // On landing the action is no longer a jump, so the raycast probe returns to the
                // player's own position.
                currAction.isJump = false;
                SpawnTrail();
            });

            // Current trails fade out without being cleared from the list.
            for (int i = 0; i < currTrails.Count; i++)
            {
                currTrails[i].Kill(false);
            }
        }

        private void SpawnTrail()
        {
        }

        /// <summary>
        /// Runs on this component's coroutines, unlike the DOVirtual delays used in Die.
        /// </summary>
        void DelayedCall(float delay, Action action)
        {
            
                    StartCoroutine(DoActionAfterDelay(delay, action));
            
        }

        IEnumerator DoActionAfterDelay(float delay, Action action)
        {
            // A zero or negative delay runs the action right away.
            if (delay > 0f)
            {
                yield return new WaitForSeconds(delay);
            }
            action();
        }

        /// <summary>
        /// -1 resets everything. Otherwise a tap adds 1 point, or 2 if perfect, and a miss clears
        /// the streak and rank. The loop finds the first threshold not yet reached. With
        /// perfectRank 5 and a streak of 12, thresholds 5 and 10 pass and 25 fails, so currentRank
        /// becomes 2 and maxPerfectRanksInGame at least 1. Past the last threshold, the rank stays
        /// as it is.
        /// </summary>
        public void SetPerfectRank(int perfect = 0)
        {
            if (perfect == -1)
            {
                currentScore = 0;
                currentPerfectRank = 0;
                currentRank = 0;
                maxPerfectRanksInGame = 0;
                return;
            }
            currentScore += perfect + 1;
            currentPerfectRank += perfect;
            if (perfect == 0)
            {
                currentRank = 0;
                currentPerfectRank = 0;
            }
            for (int i = currentRank; i < perfectRanks.Length; i++)
            {
                float minRankValue = perfectRank * perfectRanks[i];
                if (currentPerfectRank >= minRankValue)
                {
                    continue;
                }
                if (i != 0)
                {
                    int preIndex = Mathf.Min(i - 1, 5);
                    if (maxPerfectRanksInGame < preIndex)
                        maxPerfectRanksInGame = preIndex;
                }
                currentRank = i;

                break;
            }
        }

        public void SetDynLightPos(Vector3 pos)
        {
            if (dynLight)
            {
                dynLightPoint = pos;
                // Places the light at the offset itself. The next movement update or EnableTouch
                // puts it back at the player position plus the offset.
                dynLight.transform.position = dynLightPoint;
            }
        }
    }
}

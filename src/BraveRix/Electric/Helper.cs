/*
 * A static bridge between Lua scripts and the scene's gameplay objects: it finds and caches the
 * player controller, background color helper and touch manager on first use, loads the JSON
 * configs, builds a stage, and wraps the music controller so Lua functions can be called on beats
 * and onsets. LoadStage writes the A/B mode and current track into Config, then starts a coroutine
 * that loads the audio, MIDI notes, map and character side by side and waits until all four report
 * done. Touch input reaches the player only after the map's Loading coroutine calls back and
 * EnableEasyTouch(true) runs. Unload detaches the touch handler, clears the player, character and
 * map references and removes every remaining music listener, so the next stage starts from fresh
 * lookups.
 */
using HedgehogTeam.EasyTouch;
using LuaFramework;
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Electric
{
    public static class Helper
    {
        /// <summary>
        /// Set by DoLoadStage when the map prefab is instantiated and cleared by Unload; NoToLua
        /// keeps it out of the Lua bindings.
        /// </summary>
        [NoToLua]
        public static MapRegenaration mapRegenaration = null;

        /// <summary>
        /// Looked up on every access rather than cached; any exception from the lookup is logged as
        /// a warning and turned into a null result.
        /// </summary>
        private static ResourceManager resourceManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("AudioManager is null!");
                    return null;
                }
            }
        }


        /// <summary>
        /// Backing cache for playerController; Unload resets it so the next stage searches the
        /// scene again.
        /// </summary>
        private static PlayerController _playerController = null;
        [NoToLua]
        public static PlayerController playerController
        {
            // Searches the scene once and caches the result; if none is found, an error is logged
            // and, because the cache stays null, the search repeats on the next access.
            get
            {
                if (_playerController == null)
                {
                    _playerController = GameObject.FindObjectOfType<PlayerController>();
                    if (_playerController == null)
                    {
                        Debug.LogError("[ERROR] Do not found PlayerController in scene!");
                    }
                }
                return _playerController;
            }
        }

        /// <summary>
        /// Set when DoLoadStage instantiates the role prefab and cleared by Unload; characterTrans
        /// reads through it, so that property throws while it is null.
        /// </summary>
        [NoToLua]
        public static DefaultCharacter character = null;
        public static Transform characterTrans => character.transform;


        private static BGColorHelper _bgColorHelper = null;
        [NoToLua]
        public static BGColorHelper bgColorHelper
        {
            // Same find-and-cache as playerController, but Unload does not reset this cache; once
            // Unity destroys the cached object, its overloaded null check reports null and a fresh
            // search runs.
            get
            {
                if (_bgColorHelper == null)
                {
                    _bgColorHelper = GameObject.FindObjectOfType<BGColorHelper>();
                    if (_bgColorHelper == null)
                    {
                        Debug.LogError("[ERROR] Do not found BGColorHelper in scene!");
                    }
                }
                return _bgColorHelper;
            }
        }

        private static EasyTouch _easyTouch = null;
        [NoToLua]
        public static EasyTouch easyTouch
        {
            // Same find-and-cache pattern; Unload leaves this cache in place.
            get
            {
                if (_easyTouch == null)
                {
                    _easyTouch = GameObject.FindObjectOfType<EasyTouch>();
                    if (_easyTouch == null)
                    {
                        Debug.LogError("[ERROR] Do not found EasyTouch in scene!");
                    }
                }
                return _easyTouch;
            }
        }

        /// <summary>
        /// Gate for OnTouchStart: the EasyTouch event stays subscribed from LoadStage until Unload,
        /// but touches reach the player only while this is true.
        /// </summary>
        private static bool enbleTouch = false;
        private static void OnTouchStart(Gesture gesture)
        {
            if (enbleTouch)
            {
                playerController.TouchHandle();
            }
        }
        /// <summary>
        /// Only flips the gate; it neither subscribes nor unsubscribes the handler.
        /// </summary>
        public static void EnableEasyTouch(bool onOff)
        {
            enbleTouch = onOff;
        }
        public static void EnablePlayerTouch(bool isReset, bool isAtStar = true)
        {
            playerController.EnableTouch(isReset, isAtStar);
        }
        /// <summary>
        /// Needs both the cached controller and a loaded character; before DoLoadStage has set
        /// character, the second call throws on null.
        /// </summary>
        public static void PlayerAttachLua(LuaTable luaObject)
        {
            playerController.AttachLua(luaObject);
            character.AttachLua(luaObject);
        }

        public static void GamePause()
        {
            playerController.Pause();
        }


        public static void GameResume()
        {
            playerController.Resume();
        }


        [NoToLua]
        public static void Download()
        {
        }


        // 副本加载完成后释放动态加载的资源
        public static void Unload()
        {
            // The gate is closed and the handler removed before the references are cleared, so no
            // touch can reach a controller that is being dropped.
            EnableEasyTouch(false);
            EasyTouch.On_TouchStart -= OnTouchStart;

            mapRegenaration = null;
            _playerController = null;
            character = null;

            if (musicListenerDict.Count > 0)
            {
                // Keys are copied first because MusicRemoveListenner removes entries from the
                // dictionary, which would break a live enumeration of it.
                List<uint> keys = new List<uint>(musicListenerDict.Keys);
                for (int i = 0; i < keys.Count; i++)
                {
                    MusicRemoveListenner(keys[i]);
                }
            }
        }



        public static void LoadConfigs(string gameConfigName, string tracksConfigName, LuaFunction onComplete)
        {
            // The two loads finish in either order; each callback sets its own flag and calls
            // onComplete only when it sees the other flag already set, so onComplete runs once,
            // from whichever finishes second.
            bool isOnDone1 = false, isOnDone2 = false;

            resourceManager.LoadObjectAsync("Config", gameConfigName, false, (UnityEngine.Object obj) =>
            {
                TextAsset textAsset = obj as TextAsset;
                Config.gameConfig = JsonUtility.FromJson<GameConfig>(textAsset.text);
                isOnDone1 = true;
                if (isOnDone2 && onComplete != null)
                {
                    onComplete.Call();
                    // Both lambdas share the captured onComplete variable, so nulling it after
                    // disposal stops any later callback from calling it again.
                    onComplete.Dispose();
                    onComplete = null;
                }
            });
            resourceManager.LoadObjectAsync("Config", tracksConfigName, false, (UnityEngine.Object obj) =>
            {
                TextAsset textAsset = obj as TextAsset;
                Config.tracksConfig = JsonUtility.FromJson<TracksConfig>(textAsset.text);
                isOnDone2 = true;
                if (isOnDone1 && onComplete != null)
                {
                    onComplete.Call();
                    onComplete.Dispose();
                    onComplete = null;
                }
            });
        }
        // 改变当前项的 AB 模式
        static void ChangeABTestingMode(string upperAorB)
        {
            // Case is normalized first, so "a" becomes "A"; any other value, such as "C", falls
            // back to "B". A null argument throws at ToUpper.
            upperAorB = upperAorB.ToUpper();
            if (upperAorB != "A" && upperAorB != "B")
            {
                upperAorB = "B";
            }
            Config.abTesting = upperAorB;
        }
        // 改变当前关卡配置
        static void ChangeCurTrack(int trackIndex)
        {
            // An index outside trackList, or a null tracksConfig, is caught and logged, leaving
            // Config.curTrack at its previous value; DoLoadStage then reads whatever value remains
            // there.
            try
            {
                Config.curTrack = Config.tracksConfig.trackList[trackIndex];
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("[ERROR] {0}", e.ToString()));
            }
        }


        /// <summary>载入 Stage
        /// 1. 初始化触控事件，包括检查更新 easyTouck.nGUICameras 等
        /// 2. 更改 AB 模式
        /// 3. 改变当前关卡配置
        /// 4. 协程创建对象
        /// </summary>
        public static void LoadStage(string abTesting, int trackIndex, string roleName, string mapRegenarationName, LuaFunction onComplete)
        {
            easyTouch.nGUICameras.Add(Utility.GetUICamera());
            // Removing before adding keeps at most one OnTouchStart subscription on the static
            // event, however often LoadStage is called.
            EasyTouch.On_TouchStart -= OnTouchStart;
            EasyTouch.On_TouchStart += OnTouchStart;

            ChangeABTestingMode(abTesting);
            ChangeCurTrack(trackIndex);
            // 开启协程创建对象
            Utility.StartCoroutine(DoLoadStage(roleName, mapRegenarationName, onComplete));
        }


        static IEnumerator DoLoadStage(string roleName, string mapRegenarationName, LuaFunction onComplete)
        {
            // Each flag is set by exactly one asynchronous completion callback; the loop below
            // polls all four once per frame.
            bool clipFlag = false;
            bool midiFlag = false;
            bool mapFlag = false;
            bool roleFlag = false;

            // load AudioClip
            MusicController.LoadAudioClip((AudioClip audioClip) =>
            {
                // 初始化节奏库
                MusicController.Init(() => { clipFlag = true; }, audioClip, false, false);
            }, Config.curTrack.audioZip, Config.curTrack.audioName);

            // load Midi 
            List<NoteData> noteDataList = null;
            // noteDataList is captured here and read later when map loading starts, which is why
            // that step waits for midiFlag as well as mapFlag.
            MidiHelper.LoadMidi((List<NoteData> notes) => { noteDataList = notes; midiFlag = true; }, Config.curTrack.midiZip, Config.curTrack.midiName);

            // load MapRegenaration
            Action<UnityEngine.Object> mapCompleteAction = new Action<UnityEngine.Object>((prefab) =>
            {
                // On a null prefab only an error is logged and mapFlag never becomes true, so the
                // wait loop below keeps polling every frame.
                if (prefab != null)
                {
                    GameObject mapInstantiate = (GameObject)GameObject.Instantiate(prefab);
                    mapRegenaration = mapInstantiate.GetComponent<MapRegenaration>();
                    // The map receives the controller before Init, and mapFlag is set only from
                    // Init's completion callback.
                    mapRegenaration.player = playerController;
                    mapRegenaration.Init(() => { mapFlag = true; });
                }
                else
                {
                    Debug.LogError(string.Format("[ERROR] MapRegenaration -> {0} is null !", mapRegenarationName));
                }
            });
            // A cached asset is passed straight to the callback, which then runs synchronously;
            // otherwise it runs when the asynchronous load completes.
            UnityEngine.Object map = resourceManager.GetAssetObject(mapRegenarationName);
            if (map == null)
            {
                resourceManager.LoadObjectAsync("MapRegenaration", mapRegenarationName, mapCompleteAction);
            }
            else
            {
                mapCompleteAction(map);
            }

            // load Player
            Action<UnityEngine.Object> roleCompleteAction = new Action<UnityEngine.Object>((prefab) =>
            {
                // Links character and controller to each other, parents the character under the
                // controller, and copies speed and camera smoothing from Config, so
                // Config.curTrack and Config.gameConfig must already be set.
                GameObject rolePrefab = (GameObject)GameObject.Instantiate(prefab);

                character = rolePrefab.GetComponent<DefaultCharacter>();
                playerController.character = character;
                character.player = playerController;
                character.transform.parent = playerController.transform;
                playerController.speed = Config.curTrack.speed;
                playerController.smoothCameraLevel = Config.gameConfig.smoothCameraLevel;
                roleFlag = true;
            });
            UnityEngine.Object player = resourceManager.GetAssetObject(roleName);
            if (player == null)
            {
                resourceManager.LoadObjectAsync("Player", roleName, roleCompleteAction);
            }
            else
            {
                roleCompleteAction(player);
            }

            // Ensures mapRegenaration.Loading is started only once, on the first polled frame
            // where both notes and map are ready.
            bool isMapLoading = false;
            // 等待完成
            while (!(clipFlag && midiFlag && mapFlag && roleFlag))
            {
                yield return null;

                if (midiFlag && mapFlag && !isMapLoading)
                {
                    isMapLoading = true;
                    yield return null;
                    // Camera follow and touch are enabled in Loading's callback, which sets no
                    // flag and ignores isSuccess; the outer loop can therefore end and call
                    // onComplete before this callback has run.
                    Utility.StartCoroutine(mapRegenaration.Loading(noteDataList, (bool isSuccess) =>
                    {
                        CameraFollow.instance.target = playerController.transform;
                        CameraFollow.instance.Init();
                        EnablePlayerTouch(true, true);
                        EnableEasyTouch(true);
                    }));
                }
            }

            // 回调 LoadStage 完成
            if (onComplete != null)
            {
                onComplete.Call();
                onComplete.Dispose();
                onComplete = null;
            }
        }
        /// <summary>
        /// Keeps the delegates registered with MusicController together with the Lua function and
        /// data table each one wraps, so removal can unsubscribe exactly those delegates and
        /// dispose the Lua references.
        /// </summary>
        private class MusicListener
        {
            public uint id;
            public Action<Beat> onBeatAction = null;
            public LuaFunction luaOnBeatFunc;
            public LuaTable luaBeatData;

            public Action<OnsetType, Onset> onSetAction = null;
            public LuaFunction luaOnSetFunc;
            public LuaTable luaOnsetData;
        }
        /// <summary>
        /// IDs come from a counter that only increases and is not reset by Unload, so each ID
        /// handed out stays distinct from earlier ones.
        /// </summary>
        static uint musicListenerIDCount = 0;
        static Dictionary<uint, MusicListener> musicListenerDict = new Dictionary<uint, MusicListener>();
        /// <summary>
        /// The entry is stored before any handler is built, so the returned ID can be passed to
        /// MusicRemoveListenner even when both arguments are null and the entry holds no delegates.
        /// </summary>
        public static uint MusicAddListener(LuaFunction onBeat, LuaFunction onSet)
        {
            MusicListener listener = new MusicListener();
            listener.id = musicListenerIDCount;
            musicListenerIDCount += 1;
            musicListenerDict.Add(listener.id, listener);

            if (onBeat != null)
            {
                // One table per listener is overwritten and passed on every beat, so Lua receives
                // the same table object each time and must copy any fields it wants to keep.
                LuaTable luaBeatData = LuaFramework.Utility.CreateLuaTable();
                Action<Beat> onBeatAction = new Action<Beat>((Beat beat) => {
                    luaBeatData["length"] = beat.length;
                    luaBeatData["bpm"] = beat.bpm;
                    luaBeatData["index"] = beat.index;
                    onBeat.Call<LuaTable>(luaBeatData);
                });

                listener.onBeatAction = onBeatAction;
                listener.luaOnBeatFunc = onBeat;
                listener.luaBeatData = luaBeatData;
                MusicController.OnBeatHandle += onBeatAction;
            }
            if (onSet != null)
            {
                LuaTable luaOnsetData = LuaFramework.Utility.CreateLuaTable();
                // The onset type reaches Lua as its integer enum value under the "type" key.
                Action<OnsetType, Onset> onSetAction = new Action<OnsetType, Onset>((OnsetType type, Onset onset) => {
                    luaOnsetData["index"] = onset.index;
                    luaOnsetData["strength"] = onset.strength;
                    luaOnsetData["rank"] = onset.rank;
                    luaOnsetData["type"] = (int)type;
                    onSet.Call<LuaTable>(luaOnsetData);
                });

                listener.onSetAction = onSetAction;
                listener.luaOnSetFunc = onSet;
                listener.luaOnsetData = luaOnsetData;
                MusicController.OnSetHandle += onSetAction;
            }
            return listener.id;
        }
        /// <summary>
        /// Handlers are unsubscribed before the Lua references are disposed, so no later event
        /// calls a disposed function; an unknown ID leaves everything unchanged.
        /// </summary>
        public static void MusicRemoveListenner(uint listenerID)
        {
            MusicListener listener = null;
            if (musicListenerDict.TryGetValue(listenerID, out listener))
            {
                if (listener.onBeatAction != null)
                {
                    MusicController.OnBeatHandle -= listener.onBeatAction;
                    listener.onBeatAction = null;

                    // A failing Dispose is swallowed, and the fields after it are then left
                    // holding their references.
                    try
                    {
                        listener.luaOnBeatFunc.Dispose();
                        listener.luaBeatData.Dispose();
                        listener.luaOnBeatFunc = null;
                        listener.luaBeatData = null;
                    }
                    catch
                    {
                    }
                }
                if (listener.onSetAction != null)
                {
                    MusicController.OnSetHandle -= listener.onSetAction;
                    listener.onSetAction = null;

                    try
                    {
                        listener.luaOnSetFunc.Dispose();
                        listener.luaOnsetData.Dispose();
                        listener.luaOnSetFunc = null;
                        listener.luaOnsetData = null;
                    }
                    catch
                    { }
                }
            }
            musicListenerDict.Remove(listenerID);
        }
        /// <summary>
        /// Defaults are a minimum rank of 3 and a strength range of 5 to 20, each handed to
        /// MusicController by its own call.
        /// </summary>
        public static void MusicSetOnsetConfig(float minRank = 3f, float minStrength = 5f, float maxStrength = 20f)
        {
            MusicController.RankChanged(minRank);
            MusicController.MinStrengthChanged(minStrength);
            MusicController.MaxStrengthChanged(maxStrength);
        }
        public static void MusicPlay(string zipName, string fileName, float time = 0f, bool loop = false, float fadeTime = 0.5f, float delayRealAudio = 0f, LuaFunction luaActionOnLatency = null)
        {
            // Same playback with no load or init callbacks for Lua.
            MusicPlay(null, null, zipName, fileName, time, loop, fadeTime, delayRealAudio, luaActionOnLatency);
        }
        public static void MusicPlay(LuaFunction luaLoadAudioClipComplete, LuaFunction luaOnInitComplete, string zipName, string fileName, float time = 0f, bool loop = false, float fadeTime = 0.5f, float delayRealAudio = 0f, LuaFunction luaActionOnLatency = null)
        {
            // Chains three steps: the clip load callback notifies Lua, MusicController.Init runs
            // on that clip, and Init's completion notifies Lua again and starts playback.
            MusicController.LoadAudioClip((audioClip) =>
            {
                if (luaLoadAudioClipComplete != null)
                {
                    luaLoadAudioClipComplete.Call(zipName, fileName);
                }

                MusicController.Init(() =>
                {
                    if (luaOnInitComplete != null)
                    {
                        luaOnInitComplete.Call(zipName, fileName);
                    }
                    TweenCallback onLuaBegin = null;
                    // luaActionOnLatency is wrapped as a DOTween callback only when given;
                    // otherwise Play receives null. None of the Lua functions are disposed here.
                    if (luaActionOnLatency != null)
                    {
                        onLuaBegin = new TweenCallback(() =>
                        {
                            luaActionOnLatency.Call();
                        });
                    }
                    MusicController.Play(time, loop, fadeTime, delayRealAudio, onLuaBegin);
                }, audioClip, false, false);
            }, zipName, fileName);
        }

        public static void MusicStop(LuaFunction actionOnDone, bool pitch = true, float fadeTime = 1.5f)
        {
            // actionOnDone runs from MusicController's stop callback and may be null.
            MusicController.Stop(() =>
            {
                if (actionOnDone != null)
                {
                    actionOnDone.Call();
                }
            }, pitch, fadeTime);
        }
        public static void MusicPause(bool pause)
        {
            MusicController.Pause(pause);
        }

        public static void MusicSetPitch(float pitch, float timeAnim = 0f, LuaFunction onLuaUpdate = null)
        {
            TweenCallback<float> luaUpdateAction = null;
            if (onLuaUpdate != null)
            {
                // Each float MusicController passes to the tween callback is forwarded to
                // onLuaUpdate.
                luaUpdateAction = new TweenCallback<float>((float value) => {
                    onLuaUpdate.Call(value);
                });
            }
            MusicController.SetPitch(pitch, timeAnim, luaUpdateAction);
        }
    }
}

/*
 * Plays background music and sound effects on a pool of child AudioSource objects, loading clips
 * through a ResourceManager either synchronously or asynchronously and caching each clip by name.
 * Awake reads the on/off switches and volumes from PlayerPrefs, and Initialize must then supply
 * the ResourceManager before any Play call, or that call logs an error and returns -1. Each play
 * takes a pooled source through GetAudioSourceInfo and returns its integer id, which FadeIn,
 * FadeOut, Pause, UnPause and Stop look up in audioSourceIdDic. At most one source is tracked as
 * music, through musicID and musicAudioSource. Update periodically returns finished, unpaused
 * sources to the unused pool, where later plays pick them up again.
 */
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    public class AudioManager : MonoBehaviour
    {
        // 音频源信息
        private class AudioSourceInfo
        {
            /// <summary>
            /// Set at creation and kept when the pooled object is reused, unless a manual id is
            /// given then; audioSourceIdDic is keyed by it.
            /// </summary>
            public int id;
            /// <summary>
            /// Clip name passed to the play call; Stop(string) and StopByPrefix match against this
            /// value.
            /// </summary>
            public string name;
            /// <summary>
            /// Set by Pause and PauseAll, cleared by UnPause, UnPauseAll and Stop; while true,
            /// Update keeps the source in use even though it is not playing.
            /// </summary>
            public bool isPuased;
            /// <summary>
            /// Child object holding the source; Update deactivates it on recycling and
            /// GetAudioSourceInfo reactivates it on reuse.
            /// </summary>
            public GameObject gameObject;
            public AudioSource source;

            public AudioSourceInfo(int id, string name, GameObject go, AudioSource source)
            {
                this.id = id;
                this.name = name;
                this.gameObject = go;
                this.source = source;

                this.isPuased = false;
            }

            /// <summary>
            /// 获取是否正在播放
            /// </summary>
            public bool isPlaying
            {
                // Uses Unity's object truthiness, so a destroyed AudioSource counts as not playing
                // and becomes eligible for recycling.
                get { return this.source ? this.source.isPlaying : false; }
            }
        }

        /// <summary>
        /// Set only by Initialize; PlayMusic and PlaySound refuse to play while it is false.
        /// </summary>
        private bool isInitialize = false;

        // 资源管理器
        private ResourceManager resourceManager = null;


        // 音乐源
        private AudioSource musicAudioSource = null;
        /// <summary>
        /// Cached from PlayerPrefs by GetMusicSwitchState; when false, PlayMusic still starts the
        /// music but at volume 0.
        /// </summary>
        private bool canPlayMusic;
        /// <summary>
        /// When false, PlaySound returns -1 without playing anything.
        /// </summary>
        private bool canPlaySound;
        private float musicVolume;
        private float soundVolume;
        /// <summary>
        /// True makes the play methods load missing clips asynchronously; Init sets it to true.
        /// </summary>
        private bool asyncFlag = false;
        private const string musicOnOffKey = "Lobby_Music_OnOff";
        private const string soundOnOffKey = "Lobby_Sound_OnOff";
        private const string musicVolumeKey = "Lobby_Music_Volume";
        private const string soundVolumeKey = "Lobby_Sound_Volume";

        private bool zipFlag = false;

        // 声音列表
        private List<AudioSourceInfo> usedAudioSourceList = new List<AudioSourceInfo>();
        /// <summary>
        /// Recycled sources waiting for reuse; GetAudioSourceInfo takes them from the front.
        /// </summary>
        private List<AudioSourceInfo> unusedAudioSourceList = new List<AudioSourceInfo>();
        /// <summary>
        /// Entries are only removed here when re-keyed, so recycled sources stay in it and id
        /// lookups, PauseAll and StopAll also reach idle sources.
        /// </summary>
        private Dictionary<int, AudioSourceInfo> audioSourceIdDic = new Dictionary<int, AudioSourceInfo>();
        /// <summary>
        /// Clip cache keyed by asset name; the first clip stored under a key is kept.
        /// </summary>
        private Dictionary<string, AudioClip> audioClipDic = new Dictionary<string, AudioClip>();
        /// <summary>
        /// Clip names with an asynchronous load in flight, so a second play of the same clip starts
        /// no second load.
        /// </summary>
        private List<string> audioLoadingList = new List<string>();

        private Transform audioManagerTransform = null;

        /// <summary>
        /// -1 means no music source; otherwise the id of the source PlayMusic uses for music.
        /// </summary>
        private int musicID = -1;
        /// <summary>
        /// Last generated id; generated ids start at 1 and grow by one, both for new sources and
        /// for ids reserved before an async load.
        /// </summary>
        private int audioSourceCounter = 0;
        /// <summary>
        /// Frames since the last recycling pass; it never exceeds 30, so a byte suffices.
        /// </summary>
        private byte curCheckFrames = 0;

        #region 生命周期 Awake, Update, OnApplicationPause, OnApplicationFocus, OnDestroy

        private void Awake()
        {
            // Reads saved settings when the component is created; resourceManager stays null until
            // Initialize runs.
            Init();
        }

        void Update()
        {
            // The counter runs 0 to 30, so the recycling pass runs once every 31 Update calls
            // rather than every frame.
            if (this.curCheckFrames >= 30)
            {
                this.curCheckFrames = 0;

                // No increment in the header: removing an entry shifts the next one into index i,
                // so i advances only when the entry stays.
                for (int i = 0; i < this.usedAudioSourceList.Count; )
                {
                    if (!this.usedAudioSourceList[i].isPlaying && !this.usedAudioSourceList[i].isPuased)
                    {
                        // Resets clip and settings so a reused source starts from defaults;
                        // clearing the clip also ends any running fade, whose loop checks
                        // source.clip.
                        this.usedAudioSourceList[i].source.clip = null;
                        this.usedAudioSourceList[i].source.volume = 1f;
                        this.usedAudioSourceList[i].source.pitch = 1f;
                        this.usedAudioSourceList[i].source.loop = false;

                        // If the finished source was the music source, the music slot is freed so
                        // the next PlayMusic takes a fresh source.
                        if (this.usedAudioSourceList[i].id == this.musicID && this.musicID != -1)
                        {
                            this.musicID = -1;
                            this.musicAudioSource = null;
                        }

                        // The entry stays in audioSourceIdDic under its id; GetAudioSourceInfo may
                        // later re-key it.
                        this.usedAudioSourceList[i].gameObject.SetActive(false);
                        this.unusedAudioSourceList.Add(this.usedAudioSourceList[i]);
                        this.usedAudioSourceList.RemoveAt(i);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }
            else
            {
                ++this.curCheckFrames;
            }
        }

        private void OnApplicationFocus(bool focus)
        {
            if (!focus)
            {
                // Restarting the count delays the next recycling pass by a full cycle after the
                // app loses focus.
                this.curCheckFrames = 0;
            }
        }

        private void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                // Same delay when the app is paused.
                this.curCheckFrames = 0;
            }
        }

        private void OnDestroy()
        {

        }

        #endregion

        #region 音乐方法 MusicOnOff()

        /// <summary>
        /// 音乐开关
        /// </summary>
        /// <param name="onOff"></param>
        public void MusicOnOff(int onOff)
        {
            // Refreshes canPlayMusic and musicVolume from PlayerPrefs before applying the switch.
            this.GetMusicSwitchState();
            this.GetMusicVolume();

            if (this.canPlayMusic)
            {
                this.musicVolume = 1f;
            }
            else
            {
                this.musicVolume = 0f;
            }

            // The onOff integer itself becomes the music source's volume, so 1 gives full volume
            // and 0 silence.
            this.SetAudioVolume(onOff, true);
        }

        #endregion	
        #region 音效方法 SoundOnOff()

        /// <summary>
        /// 音效开关
        /// </summary>
        /// <param name="onOff"></param>
        public void SoundOnOff(int onOff)
        {
            // Refreshes canPlaySound and soundVolume from PlayerPrefs first.
            this.GetSoundSwitchState();
            this.GetSoundVolume();

            if (this.canPlaySound)
            {
                // Keeps NGUI's global UI sound level in step with the saved switch and volume.
                NGUITools.soundVolume = this.soundVolume;
            }
            else
            {
                NGUITools.soundVolume = 0f;
            }

            // Applies onOff as the volume of every in-use source other than the music source.
            this.SetAudioVolume(onOff, false);
        }

        /// <summary>
        /// Touches only sources in usedAudioSourceList; recycled sources keep the volume 1 that
        /// Update reset them to.
        /// </summary>
        private void SetAudioVolume(int volume, bool isMusic)
        {
            for (int i = 0; i < this.usedAudioSourceList.Count; ++i)
            {
                if (isMusic)
                {
                    // While musicID is -1 no source counts as music and nothing changes.
                    if (this.usedAudioSourceList[i].id == this.musicID && this.musicID != -1)
                    {
                        this.usedAudioSourceList[i].source.volume = volume;
                    }
                }
                else
                {
                    // While musicID is -1 this holds for every source, since generated ids start
                    // at 1.
                    if (this.usedAudioSourceList[i].id != this.musicID)
                    {
                        this.usedAudioSourceList[i].source.volume = volume;
                    }
                }
            }
        }

        #endregion
        #region 初始化方法 Init()

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // Clips load asynchronously by default; callers can switch to synchronous loading with
            // SetAudioLoadingMode(false).
            this.SetAudioLoadingMode(true);
            this.GetMusicSwitchState();
            this.GetSoundSwitchState();
            this.GetMusicVolume();
            this.GetSoundVolume();

            if (this.canPlaySound)
            {
                NGUITools.soundVolume = this.soundVolume;
            }
            else
            {
                NGUITools.soundVolume = 0f;
            }

            // Pooled source objects are parented under this transform in GetAudioSourceInfo.
            this.audioManagerTransform = this.transform;
        }

        /// <summary>
        /// 设置音频加载方式
        /// </summary>
        /// <param name="asyncFlag"></param>
        public void SetAudioLoadingMode(bool asyncFlag)
        {
            this.asyncFlag = asyncFlag;
        }

        #endregion
        #region 音乐开关

        /// <summary>
        /// 获取音乐开关状态
        /// </summary>
        public bool GetMusicSwitchState()
        {
            // An absent key defaults to 1, so music is on until turned off; any stored value other
            // than 1 reads as off.
            int num = PlayerPrefs.GetInt(musicOnOffKey, 1);
            this.canPlayMusic = (num == 1) ? true : false;

            return this.canPlayMusic;
        }

        /// <summary>
        /// 设置音乐开关状态
        /// </summary>
        /// <param name="onOff"></param>
        public void SetMusicSwitchState(bool onOff)
        {
            // Updates the cached flag and persists it; the volume of sources already playing is
            // not changed here.
            this.canPlayMusic = onOff;
            int num = (onOff == true) ? 1 : 0;
            PlayerPrefs.SetInt(musicOnOffKey, num);
        }

        #endregion
        #region 音效开关

        /// <summary>
        /// 获取音效开关状态
        /// </summary>
        public bool GetSoundSwitchState()
        {
            // Same convention as the music switch: absent means on, only 1 means on.
            int num = PlayerPrefs.GetInt(soundOnOffKey, 1);
            this.canPlaySound = (num == 1) ? true : false;

            return this.canPlaySound;
        }

        /// <summary>
        /// 设置音效开关状态
        /// </summary>
        /// <param name="onOff"></param>
        public void SetSoundSwitchState(bool onOff)
        {
            this.canPlaySound = onOff;
            int num = (onOff == true) ? 1 : 0;
            PlayerPrefs.SetInt(soundOnOffKey, num);
        }

        #endregion
        #region 音乐声音

        /// <summary>
        /// 获取音乐声音
        /// </summary>
        public float GetMusicVolume()
        {
            // Defaults to full volume 1 when nothing is saved.
            this.musicVolume = PlayerPrefs.GetFloat(musicVolumeKey, 1f);
            return this.musicVolume;
        }

        /// <summary>
        /// 设置音乐声音
        /// </summary>
        /// <param name="volume"></param>
        public void SetMusicVolume(float volume)
        {
            // Clamps into 0..1, so 1.5 is saved as 1 and -0.2 as 0; the cached musicVolume changes
            // only at the next GetMusicVolume.
            volume = Mathf.Clamp01(volume);
            PlayerPrefs.SetFloat(musicVolumeKey, volume);
        }

        /// <summary>
        /// 获取音效声音
        /// </summary>
        public float GetSoundVolume()
        {
            this.soundVolume = PlayerPrefs.GetFloat(soundVolumeKey, 1f);
            return this.soundVolume;
        }

        /// <summary>
        /// 设置音效声音
        /// </summary>
        /// <param name="volume"></param>
        public void SetSoundVolume(float volume)
        {
            // Same clamping as SetMusicVolume; soundVolume refreshes only at the next
            // GetSoundVolume.
            volume = Mathf.Clamp01(volume);
            PlayerPrefs.SetFloat(soundVolumeKey, volume);
        }

        #endregion	
        #region 存取声音资源

        private void Add(string key, AudioClip value)
        {
            AudioClip obj = null;
            // A later Add with an existing key is ignored, so the first stored clip wins.
            if (!audioClipDic.TryGetValue(key, out obj))
            {
                audioClipDic.Add(key, value);
            }
        }

        private AudioClip Get(string key)
        {
            AudioClip go = null;
            // Returns null on a cache miss, which the load paths treat as not yet loaded.
            audioClipDic.TryGetValue(key, out go);
            return go;
        }

        private AudioClip LoadAudioClip(string audioClipAssetName)
        {
            // The asset name doubles as the zip name.
            return LoadAudioClip(audioClipAssetName, audioClipAssetName);
        }

        private AudioClip LoadAudioClip(string zipName, string audioClipAssetName)
        {
            AudioClip audioClipAsset = this.Get(audioClipAssetName);
            if (audioClipAsset == null)
            {
                // Synchronous load through the ResourceManager, which exists only after Initialize
                // has run.
                audioClipAsset = this.resourceManager.LoadAudioClip(zipName, audioClipAssetName);
                Add(audioClipAssetName, audioClipAsset);
            }
            return audioClipAsset;
        }

        private void LoadAudioClipAsync(string audioClipAssetName, System.Action<AudioClip> completedAction)
        {
            LoadAudioClipAsync(audioClipAssetName, audioClipAssetName, completedAction);
        }

        /// <summary>
        /// 异步加载音频资源
        /// </summary>
        /// <param name="zipName">zip包名称 string</param>
        /// <param name="audioClipAssetName">资源名称 string</param>
        /// <param name="completedAction">加载完成ction<AudioClip>，参数为 AudioClip</param>
        [NoToLua]
        public void LoadAudioClipAsync(string zipName, string audioClipAssetName, System.Action<AudioClip> completedAction)
        {
            AudioClip audioClipAsset = this.Get(audioClipAssetName);
            // On a cache hit completedAction runs immediately, before this method returns.
            if (audioClipAsset)
            {
                completedAction(audioClipAsset);
            }
            else
            {
                resourceManager.LoadObjectAsync(zipName, audioClipAssetName, delegate (Object prefab)
                {
                    // The cast yields null if the loaded object is not an AudioClip; that value is
                    // cached and passed on as it is.
                    audioClipAsset = prefab as AudioClip;
                    Add(audioClipAssetName, audioClipAsset);
                    completedAction(audioClipAsset);
                });
            }
        }

        #endregion
        #region 生成ID 生成音频资源信息

        /// <summary>
        /// 生成ID
        /// </summary>
        /// <returns></returns>
        private int GenerateAudioID()
        {
            // Pre-increment, so the first id is 1.
            ++this.audioSourceCounter;
            return this.audioSourceCounter;
        }

        /// <summary>
        /// 生成音频资源信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="manualID"></param>
        /// <returns></returns>
        private AudioSourceInfo GetAudioSourceInfo(string name, int manualID = int.MinValue)
        {
            // A reused source keeps its GameObject name. It takes the manualID when one is given,
            // so an id handed out before an async load names the source that plays.
            if (this.unusedAudioSourceList.Count > 0)
            {
                // Takes the oldest recycled entry; without a manualID it keeps the id it already
                // had.
                AudioSourceInfo audioSourceInfo = this.unusedAudioSourceList[0];
                this.unusedAudioSourceList.RemoveAt(0);
                this.usedAudioSourceList.Add(audioSourceInfo);
                audioSourceInfo.name = name;
                if (manualID != int.MinValue)
                {
                    // Removing the old key first keeps the entry under one key only;
                    // Dictionary.Add throws if manualID is already a key.
                    this.audioSourceIdDic.Remove(audioSourceInfo.id);
                    audioSourceInfo.id = manualID;
                    this.audioSourceIdDic.Add(manualID, audioSourceInfo);
                }
                audioSourceInfo.gameObject.SetActive(true);

                return audioSourceInfo;
            }

            if (manualID == int.MinValue)
            {
                manualID = this.GenerateAudioID();
            }

            // A new object is named after its id; a reused one keeps its earlier name.
            GameObject newGo = new GameObject(manualID.ToString());
            newGo.transform.parent = this.audioManagerTransform;
            newGo.transform.localPosition = Vector3.zero;
            newGo.transform.localScale = Vector3.one;

            var source = newGo.AddComponent<AudioSource>();
            AudioSourceInfo newInfo = new AudioSourceInfo(manualID, name, newGo, source);
            this.usedAudioSourceList.Add(newInfo);
            // Dictionary.Add throws if this id is already present.
            this.audioSourceIdDic.Add(manualID, newInfo);

            return newInfo;
        }

        /// <summary>
        /// Returns null for unknown ids; FadeIn and FadeOut then do nothing.
        /// </summary>
        private AudioSourceInfo TryGetAudioSourceInfo(int id)
        {
            AudioSourceInfo info;
            if (this.audioSourceIdDic.TryGetValue(id, out info))
            {
                return info;
            }

            return null;
        }

        #endregion

        #region 初始化系统 Initialize()

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize(ResourceManager rm)
        {
            // Must run before any Play call; supplies the ResourceManager that all clip loading
            // goes through.
            this.isInitialize = true;
            this.resourceManager = rm;
        }

        #endregion

        #region 获取音乐ID GetMusicID()

        public int GetMusicID()
        {
            // Returns -1 when no music source is active.
            return this.musicID;
        }

        #endregion

        #region 播放音乐，存储在musicMap中, PlayMusic()

        public int PlayMusic(string clipName)
        {
            // Convenience overloads fill in position zero, volume 1 and pitch 1; music loops
            // unless loop is passed as false.
            return this.PlayMusic(clipName, Vector3.zero, 1f, 1f, true);
        }

        public int PlayMusic(string zipName, string clipName)
        {
            return this.PlayMusic(zipName, clipName, Vector3.zero, 1f, 1f, true);
        }

        public int PlayMusic(string clipName, bool loop)
        {
            return this.PlayMusic(clipName, Vector3.zero, 1f, 1f, loop);
        }

        public int PlayMusic(string zipName, string clipName, bool loop)
        {
            return this.PlayMusic(zipName, clipName, Vector3.zero, 1f, 1f, loop);
        }

        public int PlayMusic(string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            // Uses the clip name as the zip name.
            return this.PlayMusic(clipName, clipName, position, volume, pitch, loop);
        }

        public int PlayMusic(string zipName, string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            if (!isInitialize)
            {
                Debug.LogErrorFormat("[ERROR] Play music error! please initialize first! instance id: {0}", GetInstanceID());
                return -1;
            }

            // With music switched off the clip is still started, at volume 0.
            if (!this.canPlayMusic)
            {
                volume = 0f;
            }

            // With no current music source a pooled source is taken; otherwise the existing music
            // source is reused and its clip replaced.
            if (this.musicID == -1)
            {
                if (this.asyncFlag)
                {
                    AudioClip clip = this.Get(clipName);
                    if (clip == null)
                    {
                        // The id is reserved now so the caller gets it at once; the callback then
                        // binds a pooled source to it. Example: with the counter at 4 this returns
                        // 5, and the source that later plays answers to 5.
                        int manualID = this.GenerateAudioID();
                        // If the same clip is already loading, no second load starts and no source
                        // is bound to this reserved id.
                        if (!audioLoadingList.Contains(clipName))
                        {
                            audioLoadingList.Add(clipName);
                            this.LoadAudioClipAsync(zipName, clipName, (AudioClip myClip) =>
                            {
                                var info = this.GetAudioSourceInfo(clipName, manualID);
                                AudioSource source = info.source;
                                source.clip = myClip;
                                source.volume = volume;
                                source.pitch = pitch;
                                source.loop = loop;
                                source.Play();

                                // musicID takes the reserved id only when the load completes;
                                // until then GetMusicID still returns -1.
                                this.musicID = manualID;
                                this.musicAudioSource = source;
                                audioLoadingList.Remove(clipName);
                            });
                        }


                        return manualID;
                    }
                    else
                    {
                        var info = this.GetAudioSourceInfo(clipName);
                        AudioSource source = info.source;
                        source.clip = clip;
                        source.volume = volume;
                        source.pitch = pitch;
                        source.loop = loop;
                        source.Play();

                        this.musicID = info.id;
                        this.musicAudioSource = source;

                        return info.id;
                    }
                }

                // Synchronous path, also reached whenever asyncFlag is false.
                AudioClip myClip2 = this.LoadAudioClip(zipName, clipName);
                var audioSourceInfo = this.GetAudioSourceInfo(clipName);
                AudioSource audioSource = audioSourceInfo.source;
                audioSource.clip = myClip2;
                audioSource.volume = volume;
                audioSource.pitch = pitch;
                audioSource.loop = loop;
                audioSource.Play();

                this.musicID = audioSourceInfo.id;
                this.musicAudioSource = audioSource;

                return audioSourceInfo.id;
            }
            else
            {
                // A music source already exists, so the new clip replaces whatever it was playing.
                if (this.asyncFlag)
                {
                    AudioClip clip = this.Get(clipName);
                    if (clip == null)
                    {
                        if (!audioLoadingList.Contains(clipName))
                        {
                            audioLoadingList.Add(clipName);
                            this.LoadAudioClipAsync(zipName, clipName, (AudioClip audioClip) =>
                            {
                                // The callback uses whatever musicAudioSource holds when it runs.
                                // If Update recycled the music source in the meantime, a new
                                // pooled source becomes the music source.
                                if (this.musicAudioSource == null)
                                {
                                    var info = this.GetAudioSourceInfo(clipName);
                                    this.musicID = info.id;
                                    this.musicAudioSource = info.source;
                                }
                                this.musicAudioSource.clip = audioClip;
                                musicAudioSource.volume = volume;
                                musicAudioSource.pitch = pitch;
                                musicAudioSource.loop = loop;
                                musicAudioSource.Play();

                                audioLoadingList.Remove(clipName);
                            });
                        }

                        // Returns the current music id at once; while the new clip loads, the old
                        // clip keeps playing.
                        return this.musicID;
                    }

                    // Cache hit: the clip swaps in and restarts on the existing source right away.
                    this.musicAudioSource.clip = clip;
                    musicAudioSource.volume = volume;
                    musicAudioSource.pitch = pitch;
                    musicAudioSource.loop = loop;
                    musicAudioSource.Play();

                    return this.musicID;
                }

                // Synchronous load, then the existing music source restarts with the new clip.
                AudioClip myClip2 = this.LoadAudioClip(zipName, clipName);
                this.musicAudioSource.clip = myClip2;
                musicAudioSource.volume = volume;
                musicAudioSource.pitch = pitch;
                musicAudioSource.loop = loop;
                musicAudioSource.Play();

                return this.musicID;
            }
        }
        #endregion
        #region 播放音效，存储在audioMap中 PlaySound()

        public int PlaySound(string zipName, string clipName)
        {
            return this.PlaySound(zipName, clipName, Vector3.zero, 1f, 1f, false);
        }

        public int PlaySound(string zipName, string clipName, Vector3 position)
        {
            return this.PlaySound(zipName, clipName, position, 1f, 1f, false);
        }

        public int PlaySound(string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            return this.PlaySound(clipName, clipName, position, volume, pitch, loop);
        }

        /// <summary>
        /// Follows the same allocation paths as the first PlayMusic branch, but takes a new pooled
        /// source on every call and never touches musicID.
        /// </summary>
        public int PlaySound(string zipName, string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            if (!isInitialize)
            {
                Debug.LogErrorFormat("[ERROR] Play music error! please initialize first! instance id: {0}", GetInstanceID());
                return -1;
            }

            // Unlike music, a disabled sound switch plays nothing and returns -1.
            if (!this.canPlaySound)
            {
                return -1;
            }

            if (this.asyncFlag)
            {
                AudioClip clip = this.Get(clipName);
                if (clip == null)
                {
                    // Reserved id returned before the clip loads, bound to a source in the
                    // callback as in PlayMusic.
                    int manualID = this.GenerateAudioID();
                    if (!audioLoadingList.Contains(clipName))
                    {
                        audioLoadingList.Add(clipName);
                        this.LoadAudioClipAsync(zipName, clipName, (AudioClip myClip) =>
                        {
                            var info = this.GetAudioSourceInfo(clipName, manualID);
                            AudioSource source = info.source;
                            source.clip = myClip;
                            source.volume = volume;
                            source.pitch = pitch;
                            source.loop = loop;
                            source.Play();

                            audioLoadingList.Remove(clipName);
                        });
                    }

                    // Returned even when no load was started because the clip was already loading.
                    return manualID;
                }
                else
                {
                    var info = this.GetAudioSourceInfo(clipName);
                    AudioSource source = info.source;
                    source.clip = clip;
                    source.volume = volume;
                    source.pitch = pitch;
                    source.loop = loop;
                    source.Play();

                    return info.id;
                }
            }
            else
            {
                // Synchronous load on the calling frame, then a pooled source plays it.
                AudioClip myClip2 = this.LoadAudioClip(zipName, clipName);
                var audioSourceInfo = this.GetAudioSourceInfo(clipName);
                AudioSource audioSource = audioSourceInfo.source;
                audioSource.clip = myClip2;
                audioSource.volume = volume;
                audioSource.pitch = pitch;
                audioSource.loop = loop;
                audioSource.Play();

                return audioSourceInfo.id;
            }
        }

        #endregion
        #region 

        /// <summary>
        /// 淡出
        /// </summary>
        /// <param name="id"></param>
        /// <param name="toVolume"></param>
        /// <param name="second"></param>
        public void FadeOut(int id, float toVolume, float second)
        {
            // Unknown ids are ignored.
            var info = this.TryGetAudioSourceInfo(id);
            if (info != null)
            {
                // Runs as a coroutine on this component, so it ends if this GameObject is
                // deactivated or destroyed.
                StartCoroutine(CoFadeOut(info, toVolume, second));
            }
        }

        /// <summary>
        /// 淡入
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fromVolume"></param>
        /// <param name="toVolume"></param>
        /// <param name="second"></param>
        public void FadeIn(int id, float fromVolume, float toVolume, float second)
        {
            var info = this.TryGetAudioSourceInfo(id);
            if (info != null)
            {
                StartCoroutine(CoFadeIn(info, fromVolume, toVolume, second));
            }
        }

        private IEnumerator CoFadeOut(AudioSourceInfo info, float toVolume, float second)
        {
            AudioSource source = info.source;
            if (source)
            {
                // Rate per second. Example: volume 1, toVolume 0.2, second 2 gives 0.4 per second,
                // so after 0.5 s the volume is 0.8.
                var deltaVolume = (source.volume - toVolume) / second;
                // The fade stops early if the clip is cleared, for example by recycling.
                while ((0 <= second) && source.clip)
                {
                    source.volume -= deltaVolume * Time.deltaTime;
                    second -= Time.deltaTime;
                    yield return null;
                }

                // Snaps to the exact target, since frame-sized steps rarely land on it.
                source.volume = toVolume;
            }
        }

        private IEnumerator CoFadeIn(AudioSourceInfo info, float fromVolume, float toVolume, float second)
        {
            AudioSource source = info.source;
            if (source)
            {
                // Example: fromVolume 0, toVolume 1, second 4 gives 0.25 per second. The ramp
                // starts from the source's current volume; fromVolume only sets the rate.
                var deltaVolume = (toVolume - fromVolume) / second;
                while ((0 <= second) && source.clip)
                {
                    source.volume += deltaVolume * Time.deltaTime;
                    second -= Time.deltaTime;
                    yield return null;
                }

                source.volume = toVolume;
            }
        }

        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="id"></param>
        public void Pause(int id)
        {
            // Marking the entry paused keeps Update from recycling it while silent.
            AudioSourceInfo info;
            if (this.audioSourceIdDic.TryGetValue(id, out info))
            {
                info.source.Pause();
                info.isPuased = true;
            }
        }

        public void PauseAll()
        {
            // Iterates every source in the dictionary, including recycled ones.
            foreach (var item in this.audioSourceIdDic)
            {
                var info = item.Value;
                info.source.Pause();
                info.isPuased = true;
            }
        }

        /// <summary>
        /// Clearing the flag lets Update recycle the source once it stops playing.
        /// </summary>
        public void UnPause(int id)
        {
            AudioSourceInfo info;
            if (this.audioSourceIdDic.TryGetValue(id, out info))
            {
                info.source.UnPause();
                info.isPuased = false;
            }
        }

        public void UnPauseAll()
        {
            foreach (var item in this.audioSourceIdDic)
            {
                var info = item.Value;
                info.source.UnPause();
                info.isPuased = false;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="id"></param>
        public void Stop(int id)
        {
            // Stopping clears the paused flag, so the next Update pass recycles the source.
            AudioSourceInfo info;
            if (this.audioSourceIdDic.TryGetValue(id, out info))
            {
                info.source.Stop();
                if (info.isPuased)
                {
                    // Inside this branch the flag is true, so the toggle always sets it false.
                    info.isPuased = !info.isPuased;
                }
            }
        }

        public void Stop(string clipName)
        {
            // Ordinal, case-sensitive match on the clip name; every in-use source with that name
            // is stopped.
            for (int i = 0; i < this.usedAudioSourceList.Count; ++i)
            {
                var info = this.usedAudioSourceList[i];
                if (info.name.Equals(clipName))
                {
                    this.Stop(info.id);
                }
            }
        }

        public void StopByPrefix(string clipNamePrefix)
        {
            for (int i = 0; i < this.usedAudioSourceList.Count; ++i)
            {
                var info = this.usedAudioSourceList[i];
                // StartsWith with one argument compares by the current culture.
                if (info.name.StartsWith(clipNamePrefix))
                {
                    this.Stop(info.id);
                }
            }
        }

        public void StopAll()
        {
            // Reaches every source in the dictionary, including recycled ones, and clears their
            // paused flags.
            foreach (var item in this.audioSourceIdDic)
            {
                var info = item.Value;
                info.source.Stop();
                if (info.isPuased)
                {
                    info.isPuased = !info.isPuased;
                }
            }
        }

        #endregion
    }
}

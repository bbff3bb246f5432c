/*
 * Wraps a RhythmTool component behind a static singleton so other code can load, play, pause, stop
 * and re-pitch a song without holding a reference. Awake stores the instance and subscribes to the
 * RhythmEventProvider's events. Those callbacks are forwarded outward: beats pass straight
 * through, while onsets pass only the rank/strength filter below. Every static control method
 * dereferences instance, so it must be called only after Awake has run. Init must load a clip
 * before Play is useful.
 */
using DG.Tweening;
using LuaFramework;
using UnityEngine;

namespace BraveRix.Electric {
    public class MusicController : MonoBehaviour {
        private RhythmTool rhythmTool;
        private RhythmEventProvider rhythmEvent;
        public static float latency = 0.125f;
        private AudioClip audioClip;
        private System.Action onSongLoaded;
        public System.Action onSongEnd;
        private static bool isRealPlaying;
        public bool IsFakePlaying {
            get {
                if (instance != null && instance.rhythmTool != null) {
                    // The getter also caches the result in isFakePlaying.
                    isFakePlaying = instance.rhythmTool.audioSourceFake.isPlaying;
                    return isFakePlaying;
                }

                return false;
            }
        }
        private bool isFakePlaying;
        public float TimeFake {
            get {
                if (instance != null && instance.rhythmTool != null)
                    return instance.rhythmTool.audioSourceFake.time;
                // When there is no instance or no RhythmTool, the fake source reports -1, whereas
                // TimeReal reports 0.
                return -1f;
            }
        }
        public bool SongIsLoaded {
            get {
                if (instance != null && instance.rhythmTool != null)
                    return instance.rhythmTool.songLoaded;
                return false;
            }
            set {
                if (instance != null && instance.rhythmTool != null)
                    instance.rhythmTool.songLoaded = value;
            }
        }

        [Header("OnSet Config")]
        [SerializeField, Range(1, 5)]
        private float onSetMinRank = 3;

        [SerializeField, Range(0, 10)]
        private float onSetMinStrength = 5;

        [SerializeField, Range(5, 20)]
        private float onSetMaxStrength = 20;

        public static event System.Action<Beat> OnBeatHandle;
        public static event System.Action<OnsetType, Onset> OnSetHandle;
        public static bool IsRealPlaying {
            get {
                if (instance != null && instance.rhythmTool != null) {
                    isRealPlaying = instance.rhythmTool.audioSourceReal.isPlaying;
                    return isRealPlaying;
                }

                return false;
            }
        }
        public static float TimeReal {
            get {
                if (instance != null && instance.rhythmTool != null)
                    return instance.rhythmTool.audioSourceReal.time;
                return 0;
            }
        }
        
        public AudioSource AudioSourceReal => instance.rhythmTool.audioSourceReal;
        public AudioSource AudioSourceFake => instance.rhythmTool.audioSourceFake;

        private static MusicController instance { get; set; }

        /// <summary>
        /// The manager is looked up again on every access. A lookup that throws is logged as a
        /// warning and yields null.
        /// </summary>
        private static AudioManager audioManager {
            get {
                try {
                    return LuaHelper.GetAudioManager("Electric");
                }
                catch {
                    Debug.LogWarning("AudioManager is null!");
                    return null;
                }
            }
        }
        private static ResourceManager resourceManager {
            get {
                try {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch {
                    Debug.LogWarning("ResourceManager is null!");
                    return null;
                }
            }
        }

        // Use this for initialization
        private void Awake() {
            instance = this;
            if (rhythmTool == null)
                rhythmTool = GetComponent<RhythmTool>();
            if (rhythmEvent == null)
                rhythmEvent = GetComponent<RhythmEventProvider>();
            rhythmEvent.SongLoaded += SongLoaded;
            rhythmEvent.SongEnded += SongEnded;
            rhythmEvent.OnBeat += OnBeat;
            rhythmEvent.OnSet += OnSet;
        }
        /// <summary>
        /// An onset is dropped only when its rank is below onSetMinRank and its strength also lies
        /// outside onSetMinStrength..onSetMaxStrength. With the defaults 3, 5 and 20, rank 2 with
        /// strength 25 is dropped. Rank 4 with strength 25, or rank 2 with strength 10, is
        /// forwarded.
        /// </summary>
        private void OnSet(OnsetType type, Onset onset) {
            if (onset.rank < onSetMinRank && (onset.strength > onSetMaxStrength || onset.strength < onSetMinStrength))
                return;
            OnSetHandle?.Invoke(type, onset);
        }
        private void OnBeat(Beat beat) {
            OnBeatHandle?.Invoke(beat);
        }
        /// <summary>
        /// These setters change the live filter thresholds and bypass the inspector Range limits.
        /// </summary>
        public static void RankChanged(float value) {
            instance.onSetMinRank = value;
        }
        public static void MinStrengthChanged(float value) {
            instance.onSetMinStrength = value;
        }
        public static void MaxStrengthChanged(float value) {
            instance.onSetMaxStrength = value;
        }

        /// <summary>
        /// With autoPlay set, playback starts from time 0 with a 0.5 second fade before
        /// actionOnDone runs. The same order holds whether the clip was just loaded or was already
        /// loaded.
        /// </summary>
        public static void Init(System.Action actionOnDone, AudioClip clip, bool autoPlay = true, bool loop = true) {
            instance.Init(() => {
                if (autoPlay)
                    Play(0, loop, 0.5f);
                actionOnDone?.Invoke();
            }, clip, 0.25f);
        }
        private void Init(System.Action actionOnDone, AudioClip clip, float fadeTime = 0.25f) {
            // A clip is reloaded only when its name differs from the current one. In that case the
            // callback waits for RhythmTool's SongLoaded event. A clip with the same name skips
            // loading and calls back immediately.
            if (audioClip == null || audioClip.name != clip.name) {
                audioClip = clip;
                SongIsLoaded = false;
                onSongLoaded = actionOnDone;
                rhythmTool.Init(audioClip, fadeTime, true, false, false);
            }
            else if (audioClip != null && audioClip.name == clip.name) {
                actionOnDone?.Invoke();
            }
        }
        private void SongLoaded() {
            onSongLoaded?.Invoke();
        }
        private void SongEnded() {
            onSongEnd?.Invoke();
        }
        public static void Play(float time = 0, bool loop = false, float fadeTime = 0.5f, float delayRealAudio = 0, TweenCallback actionOnLatency = null) {
            // A call while already playing is ignored, so its time, loop and fade arguments have
            // no effect.
            if (!instance.rhythmTool.isPlaying) {
                instance.rhythmTool.Play((a) => {
                    // actionOnLatency runs latency seconds (0.125 by default) after RhythmTool's
                    // start callback fires.
                    DOVirtual.DelayedCall(latency, () => { actionOnLatency?.Invoke(); });
                }, loop, time, audioManager == null ? 1 : (audioManager.GetMusicSwitchState() ? 1 : 0), fadeTime, delayRealAudio);
            }
        }
        public static void Stop(System.Action actionOnDone, bool pitch = true, float fadeTime = 1.5f) {
            instance.rhythmTool.Stop(actionOnDone, pitch, fadeTime);
        }
        public static void Pause(bool pause) {
            if (pause) instance.rhythmTool.Pause();
            else instance.rhythmTool.UnPause();
        }
        public static void SetPitch(float pitch, float timeAnim = 0, TweenCallback<float> onUpdate = null) {
            instance.rhythmTool.SetPitch(pitch, timeAnim, onUpdate);
        }

        public static void LoadAudioClip(System.Action<AudioClip> actionOnLoad, string zipName, string fileName) {
            resourceManager.LoadAudioClipAsync(zipName, fileName, actionOnLoad);
        }
        public static void LoadAudioClip(System.Action<AudioClip> actionOnLoad, string urlAudio) {
            resourceManager.LoadAudioClipResource(urlAudio, actionOnLoad, null);
        }
    }
}

/*
 * A scene test harness that fills Config from inspector TextAssets on Start and drives the map and
 * music by key: Space builds the selected track's map from the MIDI notes, F11 clears it, F2
 * initializes the music controller with the assigned clip, F3 plays it and draws the rhythm tool's
 * debug lines, and F4 stops it. Onset events store five band strengths that are drawn as colored
 * vertical bars every frame, and All or None onsets pulse the star's scale. LoadConfig must run
 * before CheckStageToPlay, which indexes Config.tracksConfig.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace BraveRix.Electric
{
    public class MapTest : MonoBehaviour
    {
        public MapRegenaration mapRegenaration = null;

        [Tooltip("A or B")]
        public string abTesting = "A";

        public AudioClip audioClip = null;
        public TextAsset gameConfigTextAsset = null;
        public TextAsset tracksConfigTextAsset = null;
        public int trackIndex = 0;
        public TextAsset midTextAsset = null;

        public GameConfig gameConfig = null;
        public TracksConfig tracksConfig = null;
        public List<NoteData> noteDataList = null;
        public Transform star;

        RhythmTool rhythmTool = null;
        float low, mid, high, all, none;


        private void Start()
        {
            // Subscribed in Start and removed in OnDestroy so the static event stops calling this
            // component once it is destroyed.
            MusicController.OnSetHandle += OnSetHandle;
            LoadConfig();
        }

        private void OnDestroy()
        {
            MusicController.OnSetHandle -= OnSetHandle;
        }


        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Space))
            {
                CheckStageToPlay();
            }
            else if (Input.GetKeyDown(KeyCode.F11))
            {
                mapRegenaration.ClearAll();
            }
            else if (Input.GetKeyDown(KeyCode.F2))
            {
                MusicController.Init(() => { Debug.Log("MusicController Init finished !!!"); }, audioClip, false, false);
            }
            else if (Input.GetKeyDown(KeyCode.F3))
            {
                MusicController.Play(0, false);
                rhythmTool = FindObjectOfType<RhythmTool>();
                rhythmTool?.DrawDebugLines();
            }
            else if (Input.GetKeyDown(KeyCode.F4))
            {
                MusicController.Stop(null, true, 1.5f);
            }

            // Bars stand at x = 0 to 4, each as tall as the last strength reported for its band; a
            // band never reported stays at height 0.
            Debug.DrawLine(Vector3.zero, Vector3.up * low, Color.red);
            Debug.DrawLine(new Vector3(1, 0, 0), new Vector3(1, mid, 0), Color.green);
            Debug.DrawLine(new Vector3(2, 0, 0), new Vector3(2, high, 0), Color.blue);
            Debug.DrawLine(new Vector3(3, 0, 0), new Vector3(3, all, 0), Color.yellow);
            Debug.DrawLine(new Vector3(4, 0, 0), new Vector3(4, none, 0), Color.cyan);
        }


        void OnSetHandle(OnsetType type, Onset onSet)
        {
            switch (type)
            {
                case OnsetType.Low:
                    low = onSet.strength;
                    break;

                case OnsetType.Mid:
                    mid = onSet.strength;
                    break;

                case OnsetType.High:
                    high = onSet.strength;
                    break;

                case OnsetType.All:
                    all = onSet.strength;
                    break;

                case OnsetType.None:
                    none = onSet.strength;
                    break;

                default:
                    break;
            }

            // DOKill cancels a running pulse before a new one starts. The tweens run back to back:
            // grow to 1.05 over 0.1 s, then after a 0.1 s delay shrink to 1 over 0.25 s, 0.35 s in
            // all.
            if (type == OnsetType.All || type == OnsetType.None)
            {
                const float upScale = 1.05f;
                const float lowScale = 1f;
                star.DOKill();
                star.DOScale(upScale, 0.1f).SetEase(Ease.InCubic);
                star.DOScale(lowScale, 0.25f).SetDelay(0.1f).SetEase(Ease.OutCubic);
            }
        }


        // Load config
        public void LoadConfig()
        {
            Config.abTesting = abTesting;
            Config.gameConfig = this.gameConfig = JsonUtility.FromJson<GameConfig>(gameConfigTextAsset.text);
            Config.tracksConfig = this.tracksConfig = JsonUtility.FromJson<TracksConfig>(tracksConfigTextAsset.text);
        }

        // Load stage
        public void CheckStageToPlay()
        {
            // Unset track fields get defaults: speed 0 becomes 0.12, a smooth camera level of 0 or
            // below becomes 5, and a null zoom list gets four levels.
            Config.curTrack = Config.tracksConfig.trackList[trackIndex];
            if (Config.curTrack.speed == 0f)
            {
                Config.curTrack.speed = 0.12f;
            }
            if (Config.curTrack.smoothCam <= 0)
            {
                Config.curTrack.smoothCam = 5;
            }
            if (Config.curTrack.zoomCam == null)
            {
                Config.curTrack.zoomCam = new float[] { 8f, 7.5f, 8.5f, 9f };
            }
            // The map's Init gets no callback and runs before its Loading coroutine starts in
            // DoPrepairDataToPlay.
            mapRegenaration.Init(null);
            LoadStage();
            Debug.Log(string.Format("[StageView] {0}\nspeed: {1} camera: {2}", Config.curTrack.name.Trim(), Config.curTrack.speed, Config.curTrack.smoothCam));
        }

        private void LoadStage()
        {
            StartCoroutine(DoPrepairDataToPlay((bool onDone) => { if (onDone) { }; }));
        }


        /// <summary>
        /// Only the MIDI notes are parsed here, from midTextAsset's bytes, and kept in the field;
        /// the coroutine then waits on the map's Loading coroutine until it ends.
        /// </summary>
        private IEnumerator DoPrepairDataToPlay(Action<bool> actionOnDone)
        {
            Debug.Log("<color=cyan>DoPrepairDataToPlay, Loading Audio </color>");

            Debug.Log("<color=cyan>DoPrepairDataToPlay, Loading MiDi </color>");
            List<NoteData> noteDataList = MidiHelper.GetNotes(midTextAsset.bytes);
            this.noteDataList = noteDataList;
            Debug.Log("<color=cyan>DoPrepairDataToPlay, Loading Map </color>");
            yield return mapRegenaration.Loading(noteDataList, (bool onDone) => { if (onDone) { }; });
        }
    }
}

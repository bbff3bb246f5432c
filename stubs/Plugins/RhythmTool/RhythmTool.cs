// Stand-in for the RhythmTool asset (RhythmTool, RhythmEventProvider, Beat, Onset, OnsetType): plays the song on its two audio sources and raises SongLoaded/SongEnded; no audio analysis, so no beats or onsets.
using System;
using DG.Tweening;
using UnityEngine;

public enum OnsetType { Low, Mid, High, All, None }

public struct Beat
{
    public int index;
    public float bpm;
    public float length;
}

public struct Onset
{
    public int index;
    public float strength;
    public int rank;
}

public class RhythmEventProvider : MonoBehaviour
{
    public event Action SongLoaded;
    public event Action SongEnded;
    public event Action<Beat> OnBeat;
    public event Action<OnsetType, Onset> OnSet;

    internal void RaiseSongLoaded() { if (SongLoaded != null) SongLoaded(); }
    internal void RaiseSongEnded() { if (SongEnded != null) SongEnded(); }
}

public class RhythmTool : MonoBehaviour
{
    AudioSource real, fake;
    bool loading, playing, paused, loop;
    float realStartAt = -1f, startTime;

    public AudioSource audioSourceReal { get { return real; } }
    public AudioSource audioSourceFake { get { return fake; } }
    public bool songLoaded { get; set; }
    public bool isPlaying { get { return playing; } }

    // The object's first two AudioSources (added when missing): the one heard, then the one run ahead.
    void Awake()
    {
        AudioSource[] sources = GetComponents<AudioSource>();
        real = sources.Length > 0 ? sources[0] : gameObject.AddComponent<AudioSource>();
        fake = sources.Length > 1 ? sources[1] : gameObject.AddComponent<AudioSource>();
        real.playOnAwake = fake.playOnAwake = false;
    }

    // Loads the song into both sources; the analysis options are taken and ignored. SongLoaded follows on the next frame.
    public void Init(AudioClip clip, float fadeTime, bool analyze, bool preCalculate, bool cache)
    {
        real.Stop();
        fake.Stop();
        playing = paused = false;
        realStartAt = -1f;
        real.clip = fake.clip = clip;
        songLoaded = false;
        loading = true;
    }

    // The fake source starts now, the real one after delayRealAudio, fading in to volume.
    public void Play(Action<AudioSource> onPlay, bool loop, float time, float volume, float fadeTime, float delayRealAudio)
    {
        this.loop = real.loop = fake.loop = loop;
        fake.time = time;
        fake.Play();
        real.volume = 0f;
        DOTween.To(() => real.volume, v => real.volume = v, volume, fadeTime);
        startTime = time;
        realStartAt = Time.time + delayRealAudio;
        StartReal();
        playing = true;
        paused = false;
        if (onPlay != null) onPlay(real);
    }

    // The fake source runs delayRealAudio ahead of the one heard.
    void StartReal()
    {
        if (realStartAt < 0f || Time.time < realStartAt) return;
        realStartAt = -1f;
        real.Play();
        real.time = startTime;
    }

    public void Stop(Action onDone, bool pitch, float fadeTime)
    {
        DOTween.To(() => real.volume, v => real.volume = v, 0f, fadeTime).OnComplete(() =>
        {
            real.Stop();
            fake.Stop();
            playing = paused = false;
            realStartAt = -1f;
            if (onDone != null) onDone();
        });
    }

    public void Pause()
    {
        paused = true;
        real.Pause();
        fake.Pause();
    }

    public void UnPause()
    {
        paused = false;
        real.UnPause();
        fake.UnPause();
    }

    public void SetPitch(float pitch, float timeAnim, TweenCallback<float> onUpdate)
    {
        DOTween.To(() => real.pitch, v => { real.pitch = fake.pitch = v; if (onUpdate != null) onUpdate(v); }, pitch, timeAnim);
    }

    // Draws the analysis in the scene view: there is no analysis here.
    public void DrawDebugLines() { }

    void Update()
    {
        if (loading)
        {
            loading = false;
            songLoaded = true;
            foreach (RhythmEventProvider p in FindObjectsOfType<RhythmEventProvider>()) p.RaiseSongLoaded();
        }
        if (!playing || paused) return;
        StartReal();
        if (loop || realStartAt >= 0f || real.isPlaying) return;
        playing = false;
        foreach (RhythmEventProvider p in FindObjectsOfType<RhythmEventProvider>()) p.RaiseSongEnded();
    }
}

// Stand-in for 2D Toolkit's sprite animation (tk2dSpriteAnimator, tk2dSpriteAnimation, tk2dSpriteAnimationClip): clips advance frame by frame with the engine's time; AnimationCompleted when a clip ends.
using System;
using UnityEngine;

[Serializable]
public class tk2dSpriteAnimationFrame
{
    public int spriteId;
}

[Serializable]
public class tk2dSpriteAnimationClip
{
    public enum WrapMode { Loop, LoopSection, Once, PingPong, RandomFrame, RandomLoop, Single }

    public string name = "Default";
    public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
    public float fps = 30f;
    public WrapMode wrapMode = WrapMode.Loop;
}

[Serializable]
public class tk2dSpriteAnimation
{
    public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

    public tk2dSpriteAnimationClip GetClipByName(string name)
    {
        foreach (tk2dSpriteAnimationClip c in clips) if (c != null && c.name == name) return c;
        return null;
    }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimation Library = new tk2dSpriteAnimation();
    public int DefaultClipId;
    public bool playAutomatically;
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

    tk2dSpriteAnimationClip currentClip;
    float clipTime;
    float clipFps;
    bool playing;

    public bool Playing { get { return playing; } }

    // 0 or less plays the clip at its own fps.
    public float ClipFps
    {
        get { return clipFps; }
        set { if (currentClip != null) clipFps = value > 0f ? value : currentClip.fps; }
    }

    void Start()
    {
        if (playAutomatically && Library != null && DefaultClipId >= 0 && DefaultClipId < Library.clips.Length) Play(Library.clips[DefaultClipId]);
    }

    public void Play(string name)
    {
        tk2dSpriteAnimationClip clip = Library != null ? Library.GetClipByName(name) : null;
        if (clip == null) Debug.LogError("Unable to find clip named '" + name + "' in library");
        else Play(clip);
    }

    public void Play(tk2dSpriteAnimationClip clip)
    {
        currentClip = clip;
        clipTime = 0f;
        clipFps = clip.fps;
        // A single-frame clip only shows its frame: it never counts as playing.
        playing = clip.wrapMode != tk2dSpriteAnimationClip.WrapMode.Single && clip.frames.Length > 1;
    }

    public void Stop()
    {
        playing = false;
    }

    void Update()
    {
        if (!playing) return;
        // Only the clip time moves: no sprite is set to the current frame, where 2D Toolkit's
        // animator switches its sprite on each frame change.
        clipTime += Time.deltaTime * clipFps;
        if (currentClip.wrapMode != tk2dSpriteAnimationClip.WrapMode.Once || clipTime < currentClip.frames.Length) return;
        playing = false;
        if (AnimationCompleted != null) AnimationCompleted(this, currentClip);
    }
}

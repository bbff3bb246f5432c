// Stand-in for DOTween's Tween, Tweener and Sequence: timing, loops, direction and callbacks, advanced by the engine's frames.
using System;
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    public abstract class Tween
    {
        internal float duration;
        internal float delay;
        internal float delayLeft;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool isPlaying = true;
        internal bool isBackwards;
        internal bool active = true;
        internal bool isComplete;
        internal bool unscaled;
        internal Sequence parent;
        internal object target;
        internal TweenCallback onComplete;
        internal int completedLoops;
        internal float position;
        bool applied;

        protected Tween()
        {
            TweenManager.Add(this);
        }

        internal float FullDuration { get { return delay + (loops < 0 ? float.PositiveInfinity : duration * loops); } }

        // Applies the state at 'time' within one loop (0..duration), already turned for a yoyo loop.
        internal abstract void ApplyAt(float time);

        internal bool TargetGone { get { UnityEngine.Object o = target as UnityEngine.Object; return !ReferenceEquals(o, null) && o == null; } }

        internal void Update(float dt)
        {
            if (!active || !isPlaying) return;
            if (TargetGone) { DoKill(); return; }
            if (!isBackwards && delayLeft > 0f)
            {
                delayLeft -= dt;
                if (delayLeft > 0f) return;
                dt = -delayLeft;
                delayLeft = 0f;
            }
            if (duration <= 0f)
            {
                if (isBackwards) { isPlaying = false; return; }
                Apply();
                Complete();
                return;
            }
            position += isBackwards ? -dt : dt;
            bool done = false;
            while (position >= duration)
            {
                if (loops >= 0 && completedLoops + 1 >= loops) { position = duration; done = true; break; }
                Apply();
                completedLoops++;
                position -= duration;
            }
            while (position < 0f)
            {
                if (completedLoops == 0) { position = 0f; isPlaying = false; break; }
                Apply();
                completedLoops--;
                position += duration;
            }
            Apply();
            if (done) Complete();
        }

        void Apply()
        {
            float pos = Math.Min(Math.Max(position, 0f), duration);
            // LoopType.Incremental plays like Restart here, unlike DOTween, where each Incremental
            // loop starts from the end value of the previous loop.
            ApplyAt(loopType == LoopType.Yoyo && completedLoops % 2 == 1 ? duration - pos : pos);
            applied = true;
        }

        internal void Complete(bool goToEnd = false)
        {
            if (goToEnd) { if (!isComplete && loops >= 0) Goto(FullDuration); isPlaying = false; return; }
            isPlaying = false;
            isComplete = true;
            if (onComplete != null) onComplete();
            if (autoKill && parent == null) DoKill();
        }

        // Moves the whole tween (delay included) to 'time' on its own timeline, as a sequence does with its children.
        internal void Goto(float time)
        {
            time -= delay;
            if (time < 0f) { if (!applied) return; time = 0f; }
            int loop = duration > 0f ? (int)(time / duration) : loops;
            bool end = loops >= 0 && loop >= loops;
            if (end) { loop = loops - 1; time = duration; }
            else time -= loop * duration;
            completedLoops = Math.Max(loop, 0);
            position = time;
            Apply();
            if (end && !isComplete) { isComplete = true; if (onComplete != null) onComplete(); }
            else if (!end) isComplete = false;
        }

        internal virtual void DoKill()
        {
            active = false;
            isPlaying = false;
            TweenManager.Remove(this);
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: t -= 1f; return t * t * t + 1f;
                case Ease.OutBack: { const float s = 1.70158f; t -= 1f; return t * t * ((s + 1f) * t + s) + 1f; }
                default: return t;
            }
        }
    }

    public class Tweener : Tween
    {
        readonly Action start;
        readonly Action<float> apply;
        bool started;

        internal Tweener(float duration, Action start, Action<float> apply)
        {
            this.duration = duration;
            this.start = start;
            this.apply = apply;
        }

        internal override void ApplyAt(float time)
        {
            if (!started) { started = true; if (start != null) start(); }
            apply(duration > 0f ? Evaluate(ease, time / duration) : 1f);
        }
    }

    public sealed class Sequence : Tween
    {
        struct Item { public float at; public Tween tween; public TweenCallback callback; }
        readonly List<Item> items = new List<Item>();
        float lastInsert;
        float prev = -1f;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal void Insert(float at, Tween t, TweenCallback cb)
        {
            if (t != null)
            {
                t.parent = this;
                TweenManager.Remove(t);
                duration = Math.Max(duration, at + t.FullDuration);
            }
            else duration = Math.Max(duration, at);
            lastInsert = at;
            items.Add(new Item { at = at, tween = t, callback = cb });
        }

        internal float LastInsert { get { return lastInsert; } }

        internal override void ApplyAt(float time)
        {
            float p = duration > 0f ? Evaluate(ease, time / duration) * duration : 0f;
            float from = prev;
            prev = p;
            foreach (Item it in items.ToArray())
            {
                if (it.tween != null)
                {
                    float end = it.at + it.tween.FullDuration;
                    if ((p < it.at && from < it.at) || (p > end && from > end)) continue;
                    if (!it.tween.active) continue;
                    it.tween.Goto(p - it.at);
                }
                else if (it.callback != null && ((from < it.at && p >= it.at) || (from > it.at && p <= it.at)))
                    it.callback();
            }
        }

        internal override void DoKill()
        {
            base.DoKill();
            foreach (Item it in items) if (it.tween != null && it.tween.active) it.tween.DoKill();
        }
    }
}

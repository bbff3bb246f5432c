// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions: the settings, sequence building and controls the game uses.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = t.delayLeft = delay; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static Sequence Append(this Sequence s, Tween t) { s.Insert(s.duration, t, null); return s; }
        public static Sequence Insert(this Sequence s, float atPosition, Tween t) { s.Insert(atPosition, t, null); return s; }
        public static Sequence Join(this Sequence s, Tween t) { s.Insert(s.LastInsert, t, null); return s; }
        public static Sequence AppendInterval(this Sequence s, float interval) { s.Insert(s.duration + interval, null, null); return s; }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { s.Insert(s.duration, null, callback); return s; }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween { if (!t.isComplete) t.isPlaying = true; return t; }
        public static T Pause<T>(this T t) where T : Tween { t.isPlaying = false; return t; }
        public static void PlayForward(this Tween t) { if (t.isBackwards) t.isComplete = false; t.isBackwards = false; t.Play(); }
        public static void PlayBackwards(this Tween t) { if (!t.isBackwards) t.isComplete = false; t.isBackwards = true; t.Play(); }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (!t.active) return;
            if (complete) t.Complete(true);
            t.DoKill();
        }
    }
}

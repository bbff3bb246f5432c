// Stand-in for DOTween's update loop: a hidden runner object advances every live tween once a frame.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween t in TweenManager.Live) t.Update(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
        }
    }
}

namespace DG.Tweening
{
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static Core.DOTweenComponent runner;

        internal static Tween[] Live { get { return tweens.ToArray(); } }

        internal static void Add(Tween t)
        {
            // A new runner means a new engine run (EngineHost.Reset destroyed the old one): old tweens go with it.
            if (runner == null)
            {
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Core.DOTweenComponent>();
            }
            tweens.Add(t);
        }

        internal static void Remove(Tween t) { tweens.Remove(t); }

        internal static int KillTarget(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
            {
                if (!ReferenceEquals(t.target, target)) continue;
                if (complete) t.Complete(true);
                t.DoKill();
                n++;
            }
            return n;
        }
    }
}

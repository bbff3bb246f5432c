// Stand-in for DOTween's Transform shortcuts (DOLocalMove/X/Y, DOScale, DOLocalRotate, DOPath, DOShakePosition, DOKill).
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Tweener On(Tweener t, Component target) { t.target = target; return t; }

        /// <summary>
        /// The snapping argument is ignored here, and in DOLocalMoveX and DOLocalMoveY too, unlike
        /// DOTween, which rounds the moved values to whole numbers when it is true.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.localPosition, v => target.localPosition = v, endValue, duration), target);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.localPosition.x, v => { Vector3 p = target.localPosition; p.x = v; target.localPosition = p; }, endValue, duration), target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.localPosition.y, v => { Vector3 p = target.localPosition; p.y = v; target.localPosition = p; }, endValue, duration), target);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => target.localScale, v => target.localScale = v, endValue, duration), target);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        /// <summary>
        /// Only LocalAxisAdd is handled on its own here. FastBeyond360 and WorldAxisAdd take the
        /// same shortest slerp as Fast, unlike DOTween, where FastBeyond360 can turn past 360
        /// degrees.
        /// </summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion from = Quaternion.identity;
            if (mode == RotateMode.LocalAxisAdd)
                return On(new Tweener(duration, () => from = target.localRotation, t => target.localRotation = from * Quaternion.Euler(endValue * t)), target);
            return On(new Tweener(duration, () => from = target.localRotation, t => target.localRotation = Quaternion.SlerpUnclamped(from, Quaternion.Euler(endValue), t)), target);
        }

        // The path runs from the current position through the waypoints at constant speed (lengths measured on 'resolution' samples per segment).
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            var samples = new List<Vector3>();
            var lengths = new List<float>();
            return On(new Tweener(duration, () =>
            {
                var pts = new List<Vector3> { target.position };
                pts.AddRange(path);
                int steps = pathType == PathType.CatmullRom ? Mathf.Max(resolution, 1) : 1;
                samples.Add(pts[0]);
                for (int i = 0; i < pts.Count - 1; i++)
                    for (int s = 1; s <= steps; s++)
                        samples.Add(pathType == PathType.CatmullRom
                            ? CatmullRom(pts[Mathf.Max(i - 1, 0)], pts[i], pts[i + 1], pts[Mathf.Min(i + 2, pts.Count - 1)], (float)s / steps)
                            : pts[i + 1]);
                lengths.Add(0f);
                for (int i = 1; i < samples.Count; i++) lengths.Add(lengths[i - 1] + Vector3.Distance(samples[i - 1], samples[i]));
            }, t =>
            {
                float d = Mathf.Clamp01(t) * lengths[lengths.Count - 1];
                int i = 1;
                while (i < samples.Count - 1 && lengths[i] < d) i++;
                if (samples.Count == 1) { target.position = samples[0]; return; }
                float seg = lengths[i] - lengths[i - 1];
                target.position = Vector3.Lerp(samples[i - 1], samples[i], seg > 0f ? (d - lengths[i - 1]) / seg : 1f);
            }), target);
        }

        static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            float t2 = t * t, t3 = t2 * t;
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
        }

        // Random offsets of decreasing size ('vibrato' a second), ending where it started.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            // randomness and snapping are ignored in this stub, unlike DOTween, which uses them to
            // pick the shake direction and to round the positions.
            Vector3 from = Vector3.zero, offset = Vector3.zero;
            int step = -1;
            Tweener tw = null;
            tw = new Tweener(duration, () => from = target.localPosition, t =>
            {
                int s = Mathf.FloorToInt(t * duration * vibrato);
                if (s != step) { step = s; offset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * strength * (fadeOut ? 1f - t : 1f); }
                target.localPosition = t >= 1f ? from : from + offset;
            });
            tw.ease = Ease.Linear;
            return On(tw, target);
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return TweenManager.KillTarget(target, complete);
        }
    }
}

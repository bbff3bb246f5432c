// Stand-in for Spine's runtime (Spine.AnimationState, TrackEntry, Spine.Unity.SkeletonAnimation): tracks play named animations on the engine's time and raise Start/End/Complete; no skeleton is posed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    [Serializable]
    public class Animation
    {
        public string name;
        public float duration;
    }

    public class Event { }

    public class TrackEntry
    {
        public int TrackIndex;
        public Animation Animation;
        public bool Loop;
        public float TrackTime;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);

        public event TrackEntryDelegate Start, End, Complete;

        readonly Func<string, Animation> find;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        internal AnimationState(Func<string, Animation> find) { this.find = find; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Animation animation = find(animationName);
            if (animation == null) throw new ArgumentException("Animation not found: " + animationName, "animationName");
            ClearTrack(trackIndex);
            var entry = new TrackEntry { TrackIndex = trackIndex, Animation = animation, Loop = loop };
            tracks[trackIndex] = entry;
            if (Start != null) Start(entry);
            return entry;
        }

        public void ClearTrack(int trackIndex)
        {
            TrackEntry entry;
            if (!tracks.TryGetValue(trackIndex, out entry)) return;
            tracks.Remove(trackIndex);
            if (End != null) End(entry);
        }

        // Complete fires each time an entry reaches the end of its animation (every loop for a looping one).
        public void Update(float delta)
        {
            foreach (TrackEntry entry in new List<TrackEntry>(tracks.Values))
            {
                float d = Math.Max(entry.Animation.duration, 1e-6f);
                int before = (int)(entry.TrackTime / d);
                entry.TrackTime += delta;
                int after = (int)(entry.TrackTime / d);
                if (!entry.Loop && before >= 1) continue;
                // Complete fires at once from Update here, while Spine queues it and fires it when
                // the tracks are applied to the skeleton.
                if (after > before && Complete != null) Complete(entry);
            }
        }
    }
}

namespace Spine.Unity
{
    public interface ISkeletonAnimation { }

    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);
    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public struct MeshGeneratorBuffers { }

    public class SkeletonRendererInstruction { }

    public class SkeletonRenderer : MonoBehaviour
    {
        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

        // The skeleton data's animations with their lengths in seconds.
        public Animation[] animations = new Animation[0];
    }

    public class SkeletonAnimation : SkeletonRenderer, ISkeletonAnimation
    {
        public float timeScale = 1f;
        AnimationState _state;

        public AnimationState state
        {
            // The state is made on first use and finds animations by name in the animations array,
            // where Spine's SkeletonAnimation builds it from its skeleton data asset.
            get { return _state ?? (_state = new AnimationState(n => Array.Find(animations, a => a != null && a.name == n))); }
        }

        void Update() { state.Update(Time.deltaTime * timeScale); }
    }
}

// Stand-in for Unity's animation components: clips and states as data; nothing is animated.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// Every clip lasts one second unless set; in Unity, length comes from the keyframes and is
        /// read-only.
        /// </summary>
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public sealed class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public sealed class Animation : Behaviour
    {
        public AnimationClip clip;
        public AnimationClip[] clips = new AnimationClip[0];
        [System.NonSerialized] Dictionary<string, AnimationState> m_States;
        [System.NonSerialized] string m_Playing;

        Dictionary<string, AnimationState> States
        {
            get
            {
                if (m_States == null)
                {
                    m_States = new Dictionary<string, AnimationState>();
                    foreach (AnimationClip c in clips) if (c != null) AddClip(c, c.name);
                    if (clip != null && !m_States.ContainsKey(clip.name)) AddClip(clip, clip.name);
                }
                return m_States;
            }
        }

        // null when there is no clip of that name, as in Unity.
        public AnimationState this[string name] { get { AnimationState s; return States.TryGetValue(name, out s) ? s : null; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            States[newName] = new AnimationState { clip = clip, name = newName, wrapMode = clip.wrapMode };
        }
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            foreach (AnimationState o in States.Values) o.enabled = false;
            s.enabled = true;
            s.time = 0f;
            m_Playing = animation;
            return true;
        }
        /// <summary>
        /// This stays true for the last clip played until another one plays, since time never
        /// advances; in Unity, a clip that ends stops playing.
        /// </summary>
        public bool IsPlaying(string name) { return m_Playing == name; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips = new AnimationClip[0];
    }

    public sealed class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
    }
}

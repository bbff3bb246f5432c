// Stand-in for UnityEngine.ParticleSystem: play state only, no particles are simulated.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        // A view on the system's settings, as in Unity (the scripts read none).
        public struct MainModule { }

        public float duration = 5f;
        public bool loop = true;
        bool m_Playing;
        bool m_Paused;
        float m_StartTime;

        public MainModule main { get { return new MainModule(); } }
        public bool isPlaying { get { return m_Playing && !m_Paused && (loop || Time.time - m_StartTime < duration); } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            if (!m_Paused) m_StartTime = Time.time;
            m_Playing = true;
            m_Paused = false;
            if (withChildren) ForChildren(p => p.Play(false));
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_Playing = m_Paused = false;
            if (withChildren) ForChildren(p => p.Stop(false));
        }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren)
        {
            if (m_Playing) m_Paused = true;
            if (withChildren) ForChildren(p => p.Pause(false));
        }
        public void Clear() { Clear(true); }
        /// <summary>
        /// Clears nothing on this system, which holds no particles, where Unity's Clear removes all
        /// of its live particles.
        /// </summary>
        public void Clear(bool withChildren) { if (withChildren) ForChildren(p => p.Clear(false)); }

        void ForChildren(System.Action<ParticleSystem> action)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) action(p);
        }
    }
}

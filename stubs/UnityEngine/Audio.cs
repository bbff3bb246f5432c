// Stand-in for Unity's audio: clips and sources as data holders; a playing source runs on the frame clock, no sound.
namespace UnityEngine
{
    public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, IT = 10, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21, XMA = 22, VAG = 23, AUDIOQUEUE = 24 }

    public sealed partial class AudioClip : Object
    {
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }

    public sealed class AudioSource : Behaviour
    {
        float m_StartTime;
        float m_PausedAt = -1f;
        bool m_Playing;
        float m_Volume = 1f;

        public AudioClip clip;
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
        public float pitch = 1f;
        public bool loop;
        public bool playOnAwake = true;

        float Elapsed { get { return ((m_PausedAt >= 0f ? m_PausedAt : Time.unscaledTime) - m_StartTime) * Mathf.Abs(pitch); } }

        public bool isPlaying
        {
            get { return m_Playing && m_PausedAt < 0f && (loop || clip == null || Elapsed < clip.length); }
        }
        public float time
        {
            get { return m_Playing && clip != null && clip.length > 0f ? (loop ? Elapsed % clip.length : Mathf.Min(Elapsed, clip.length)) : 0f; }
            set { m_StartTime = (m_PausedAt >= 0f ? m_PausedAt : Time.unscaledTime) - value / Mathf.Max(Mathf.Abs(pitch), 1E-4f); }
        }

        public void Play() { m_Playing = true; m_PausedAt = -1f; m_StartTime = Time.unscaledTime; }
        public void Stop() { m_Playing = false; m_PausedAt = -1f; }
        public void Pause() { if (m_Playing && m_PausedAt < 0f) m_PausedAt = Time.unscaledTime; }
        public void UnPause()
        {
            if (m_PausedAt < 0f) return;
            m_StartTime += Time.unscaledTime - m_PausedAt;
            m_PausedAt = -1f;
        }
    }

}

// Stand-in for Unity's audio import: a clip's length from a WAV file's header; other formats give a one-second clip.
using System;
using System.Text;

namespace UnityEngine
{
    public sealed partial class AudioClip
    {
        internal static AudioClip FromFile(string name, byte[] bytes)
        {
            int channels = 2, frequency = 44100, samples = 44100, bits = 16;
            if (bytes.Length >= 12 && Encoding.ASCII.GetString(bytes, 0, 4) == "RIFF" && Encoding.ASCII.GetString(bytes, 8, 4) == "WAVE")
            {
                for (int at = 12; at + 8 <= bytes.Length;)
                {
                    string id = Encoding.ASCII.GetString(bytes, at, 4);
                    int size = BitConverter.ToInt32(bytes, at + 4);
                    if (id == "fmt " && at + 24 <= bytes.Length)
                    {
                        channels = BitConverter.ToInt16(bytes, at + 10);
                        frequency = BitConverter.ToInt32(bytes, at + 12);
                        bits = BitConverter.ToInt16(bytes, at + 22);
                    }
                    else if (id == "data")
                    {
                        samples = Math.Min(size, bytes.Length - at - 8) / Math.Max(1, channels * bits / 8);
                        break;
                    }
                    at += 8 + size + (size & 1);
                }
            }
            return Create(name, samples, channels, frequency, false);
        }
    }
}

using System;

namespace BraveRix.Electric
{
    /// <summary>
    /// One note of a track's MIDI file: when it sounds, in seconds from the start of the song.
    /// </summary>
    [Serializable]
    public class NoteData
    {
        public float atTime;
    }
}

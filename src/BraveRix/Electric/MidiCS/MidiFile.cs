using System.Collections.Generic;

namespace BraveRix.Electric.MidiCS {
    /// <summary>
    /// A standard MIDI file: its format (0 one track, 1 parallel tracks, 2 independent
    /// sequences), its tracks and its time division.
    /// </summary>
    public class MidiFile {
        public MidiFile(int format, ushort ticksPerQN, List<MidiTrack> tracks) {
            Format = format;
            TicksPerQN = ticksPerQN;
            Tracks = tracks;
        }

        public int Format { get; private set; }
        /// <summary>
        /// Ticks per quarter note, or an SMPTE division when the top bit is set (see
        /// MidiFileReader.TicksToSeconds).
        /// </summary>
        public ushort TicksPerQN { get; private set; }
        public List<MidiTrack> Tracks { get; private set; }
    }
}

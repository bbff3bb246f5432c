/*
 * Holds data types for a parsed MIDI track and for tempo/time-signature change points. MidiTrack
 * carries the message list that MidiFileWriter serializes, and TimeSigTempoEvent records a change
 * at both a time and a tick position.
 */
using System.Collections.Generic;
using BraveRix.Electric.MidiCS.Events;

namespace BraveRix.Electric.MidiCS {
    public class MidiTrack {
        public MidiTrack(List<IMidiMessage> messages, long totalTicks, string name) {
            Name = name;
            Messages = messages;
            TotalTicks = totalTicks;
        }

        public long TotalTicks { get; private set; }
        public string Name { get; private set; }

        /// <summary>
        /// Grid is static, so one value is shared by every track.
        /// </summary>
        public static int Grid = 16;
        /// <summary>
        /// Bpm is not set by the constructor and stays 0 until assigned.
        /// </summary>
        public float Bpm { get; set; }
        public List<IMidiMessage> Messages { get; private set; }
    }

    public class TimeSigTempoEvent {
        public TimeSigTempoEvent(double time, double bpm, bool newtimesig, bool newTempo, byte num, byte denom, long ticks) {
            Time = time;
            Tick = ticks;
            BPM = bpm;
            // The two flags say which of tempo and time signature change at this point. BPM,
            // Numerator and Denominator are stored either way.
            NewTimeSig = newtimesig;
            NewTempo = newTempo;
            Numerator = num;
            Denominator = denom;
        }

        public double Time { get; private set; }
        public long Tick { get; private set; }
        public double BPM { get; private set; }
        public bool NewTimeSig { get; private set; }
        public bool NewTempo { get; private set; }
        public byte Numerator { get; private set; }
        public byte Denominator { get; private set; }
    }
}

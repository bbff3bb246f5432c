namespace BraveRix.Electric.MidiCS.Events {
    public class TimeSignature : MetaEvent {
        public TimeSignature(uint deltaTime, byte numerator, byte denominator, byte clocksPerTick, byte thirtySecondNotesPer24Clocks) : base(deltaTime, MetaEventType.TimeSignature) {
            Numerator = numerator;
            Denominator = denominator;
            ClocksPerTick = clocksPerTick;
            ThirtySecondNotesPer24Clocks = thirtySecondNotesPer24Clocks;
        }

        public byte Numerator { get; private set; }
        /// <summary>
        /// As in the file: a power of two, so 2 means quarter notes.
        /// </summary>
        public byte Denominator { get; private set; }
        /// <summary>
        /// MIDI clocks per metronome click.
        /// </summary>
        public byte ClocksPerTick { get; private set; }
        public byte ThirtySecondNotesPer24Clocks { get; private set; }
    }
}

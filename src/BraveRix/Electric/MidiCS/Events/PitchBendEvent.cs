namespace BraveRix.Electric.MidiCS.Events {
    public class PitchBendEvent : MidiEvent {
        public PitchBendEvent(uint deltaTime, byte channel, ushort bend) : base(deltaTime, channel, MidiEventType.PitchBend) {
            Bend = bend;
        }

        /// <summary>
        /// The two data bytes as they stand in the file, first byte high: the 7-bit LSB, then the
        /// 7-bit MSB. The writer puts it out big-endian, so it round-trips unchanged.
        /// </summary>
        public ushort Bend { get; private set; }
    }
}

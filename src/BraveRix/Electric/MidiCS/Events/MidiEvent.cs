namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// Base of the channel events: delta time, channel (0-15) and type.
    /// </summary>
    public abstract class MidiEvent : IMidiEvent {
        protected MidiEvent(uint deltaTime, byte channel, MidiEventType type) {
            DeltaTime = deltaTime;
            Channel = channel;
            Type = type;
        }

        public uint DeltaTime { get; private set; }
        public byte Channel { get; private set; }
        public MidiEventType Type { get; private set; }
    }
}

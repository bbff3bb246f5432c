namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// Base of the meta events (0xFF, type, length, payload).
    /// </summary>
    public abstract class MetaEvent : IMidiMessage {
        protected MetaEvent(uint deltaTime, MetaEventType metaType) {
            DeltaTime = deltaTime;
            MetaType = metaType;
        }

        public uint DeltaTime { get; private set; }
        public MetaEventType MetaType { get; private set; }
    }
}

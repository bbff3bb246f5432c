namespace BraveRix.Electric.MidiCS.Events {
    public class TempoEvent : MetaEvent {
        public TempoEvent(uint deltaTime, uint microsPerQn) : base(deltaTime, MetaEventType.Tempo) {
            MicrosPerQn = microsPerQn;
        }

        /// <summary>
        /// Microseconds per quarter note (24 bits); 500000 is 120 BPM.
        /// </summary>
        public uint MicrosPerQn { get; private set; }
    }
}

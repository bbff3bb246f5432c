namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// A note-on with velocity 0 ends the note, like a note-off.
    /// </summary>
    public class NoteOnEvent : MidiEvent {
        public NoteOnEvent(uint deltaTime, byte channel, byte key, byte velocity) : base(deltaTime, channel, MidiEventType.NoteOn) {
            Key = key;
            Velocity = velocity;
        }

        public byte Key { get; private set; }
        public byte Velocity { get; private set; }
    }
}

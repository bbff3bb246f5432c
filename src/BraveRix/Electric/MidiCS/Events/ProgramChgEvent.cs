/*
 * A program change on one channel, built by MidiFileReader from the one data byte after the
 * status.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class ProgramChgEvent : MidiEvent {
        public ProgramChgEvent(uint deltaTime, byte channel, byte program) : base(deltaTime, channel, MidiEventType.ProgramChange) {
            Program = program;
        }

        public byte Program { get; private set; }
    }
}

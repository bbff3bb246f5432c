/*
 * A sequencer-specific meta event; MidiFileReader keeps its whole payload as Data, unparsed and of
 * any length.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class SequencerSpecificEvent : MetaEvent {
        public SequencerSpecificEvent(uint deltaTime, byte[] data) : base(deltaTime, MetaEventType.SequencerSpecific) {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }
}

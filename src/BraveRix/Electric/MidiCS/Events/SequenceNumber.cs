/*
 * A sequence number meta event, read big-endian from the first two payload bytes; a shorter
 * payload gives no event.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class SequenceNumber : MetaEvent {
        public SequenceNumber(uint deltaTime, ushort number) : base(deltaTime, MetaEventType.SequenceNumber) {
            Number = number;
        }

        public ushort Number { get; private set; }
    }
}

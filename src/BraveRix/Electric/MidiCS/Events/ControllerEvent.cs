/*
 * Control change event: sets controller number Controller on the channel to Value, with both data
 * bytes in the range 0-127.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class ControllerEvent : MidiEvent {
        public ControllerEvent(uint deltaTime, byte channel, byte controller, byte value) : base(deltaTime, channel, MidiEventType.Controller) {
            Controller = controller;
            Value = value;
        }

        public byte Controller { get; private set; }
        public byte Value { get; private set; }
    }
}

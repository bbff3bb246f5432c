/*
 * Channel pressure (aftertouch) event: one pressure value, 0-127, applied to every note sounding
 * on the channel.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class ChannelPressureEvent : MidiEvent {
        public ChannelPressureEvent(uint deltaTime, byte channel, byte pressure) : base(deltaTime, channel, MidiEventType.ChannelPressure) {
            Pressure = pressure;
        }

        public byte Pressure { get; private set; }
    }
}

/*
 * Polyphonic key pressure event: Pressure (0-127) applies only to the note Key on the channel,
 * unlike channel pressure.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class NotePressureEvent : MidiEvent {
        public NotePressureEvent(uint deltaTime, byte channel, byte key, byte pressure) : base(deltaTime, channel, MidiEventType.NotePressure) {
            Key = key;
            Pressure = pressure;
        }

        public byte Key { get; private set; }
        public byte Pressure { get; private set; }
    }
}

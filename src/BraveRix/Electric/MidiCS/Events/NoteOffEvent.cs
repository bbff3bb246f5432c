/*
 * Note-off event: releases Key (0-127) on the channel, with Velocity (0-127) giving the release
 * speed.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class NoteOffEvent : MidiEvent {
        public NoteOffEvent(uint deltaTime, byte channel, byte key, byte velocity) : base(deltaTime, channel, MidiEventType.NoteOff) {
            Key = key;
            Velocity = velocity;
        }

        public byte Key { get; private set; }
        public byte Velocity { get; private set; }
    }
}

/*
 * Channel prefix meta event: the channel (0-15) that the following meta and sysex events refer to.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class ChannelPrefix : MetaEvent {
        public ChannelPrefix(uint deltaTime, byte channel) : base(deltaTime, MetaEventType.ChannelPrefix) {
            Channel = channel;
        }

        public byte Channel { get; private set; }
    }
}

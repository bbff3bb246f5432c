/*
 * A track name meta event; on reading, a track's first one also names its MidiTrack.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class TrackName : MetaEvent {
        public TrackName(uint deltaTime, string text) : base(deltaTime, MetaEventType.TrackName) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// The last message of every track.
    /// </summary>
    public class EndOfTrackEvent : MetaEvent {
        public EndOfTrackEvent(uint deltaTime) : base(deltaTime, MetaEventType.EndOfTrack) {
        }
    }
}

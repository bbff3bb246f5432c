namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// Anything stored in a track: channel, meta and sysex events alike.
    /// </summary>
    public interface IMidiMessage {
        /// <summary>
        /// Ticks since the previous message of the same track.
        /// </summary>
        uint DeltaTime { get; }
    }
}

namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// A channel event. Its status byte is Type with Channel in the low four bits.
    /// </summary>
    public interface IMidiEvent : IMidiMessage {
        byte Channel { get; }
        MidiEventType Type { get; }
    }
}

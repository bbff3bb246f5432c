namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// The high four bits of a channel event's status byte.
    /// </summary>
    public enum MidiEventType : byte {
        NoteOff = 0x80,
        NoteOn = 0x90,
        NotePressure = 0xA0,
        Controller = 0xB0,
        ProgramChange = 0xC0,
        ChannelPressure = 0xD0,
        PitchBend = 0xE0
    }
}

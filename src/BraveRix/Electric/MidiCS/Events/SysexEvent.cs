namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// A system exclusive message: 0xF0, length, then Data.
    /// </summary>
    public class SysexEvent : IMidiMessage {
        public SysexEvent(uint deltaTime, byte[] data) {
            DeltaTime = deltaTime;
            Data = data;
        }

        public uint DeltaTime { get; private set; }
        public byte[] Data { get; private set; }
    }
}

/*
 * An SMPTE offset meta event: MidiFileReader takes the five fields, in order, from the first five
 * payload bytes, and drops the event when fewer are present.
 */
namespace BraveRix.Electric.MidiCS.Events {
    /// <summary>
    /// The SMPTE time at which the track starts.
    /// </summary>
    public class SmtpeOffset : MetaEvent {
        /// <summary>
        /// Each field keeps the raw byte from the file, with no range check.
        /// </summary>
        public SmtpeOffset(uint deltaTime, byte hours, byte minutes, byte seconds, byte frames, byte frameHundredths) : base(deltaTime, MetaEventType.SmpteOffset) {
            Hours = hours;
            Minutes = minutes;
            Seconds = seconds;
            Frames = frames;
            FrameHundredths = frameHundredths;
        }

        public byte Hours { get; private set; }
        public byte Minutes { get; private set; }
        public byte Seconds { get; private set; }
        public byte Frames { get; private set; }
        public byte FrameHundredths { get; private set; }
    }
}

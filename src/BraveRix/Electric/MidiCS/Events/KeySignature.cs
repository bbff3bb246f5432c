namespace BraveRix.Electric.MidiCS.Events {
    public class KeySignature : MetaEvent {
        public KeySignature(uint deltaTime, byte sharps, byte tonality) : base(deltaTime, MetaEventType.KeySignature) {
            Sharps = sharps;
            Tonality = tonality;
        }

        /// <summary>
        /// Sharps (positive) or flats (negative, as a two's complement byte).
        /// </summary>
        public byte Sharps { get; private set; }
        /// <summary>
        /// 0 for major, 1 for minor.
        /// </summary>
        public byte Tonality { get; private set; }
    }
}

namespace BraveRix.Electric.MidiCS.Events {
    public class CopyrightNotice : MetaEvent {
        /// <summary>
        /// Meta type 0x02; the text is kept exactly as it was passed in.
        /// </summary>
        public CopyrightNotice(uint deltaTime, string text) : base(deltaTime, MetaEventType.CopyrightNotice) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

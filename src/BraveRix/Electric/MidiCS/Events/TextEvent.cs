/*
 * A text meta event; MidiFileReader decodes its payload as ASCII into Text.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class TextEvent : MetaEvent {
        public TextEvent(uint deltaTime, string text) : base(deltaTime, MetaEventType.Text) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

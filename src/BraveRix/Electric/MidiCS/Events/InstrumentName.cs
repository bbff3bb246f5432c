/*
 * Meta event naming the instrument played in the track, as free text.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class InstrumentName : MetaEvent {
        public InstrumentName(uint deltaTime, string text) : base(deltaTime, MetaEventType.InstrumentName) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

/*
 * Meta event naming a point in the sequence, such as a verse or rehearsal mark.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class Marker : MetaEvent {
        public Marker(uint deltaTime, string text) : base(deltaTime, MetaEventType.Marker) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

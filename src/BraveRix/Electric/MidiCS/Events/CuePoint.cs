/*
 * Meta event whose text describes something that happens at this point in time.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class CuePoint : MetaEvent {
        public CuePoint(uint deltaTime, string text) : base(deltaTime, MetaEventType.CuePoint) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

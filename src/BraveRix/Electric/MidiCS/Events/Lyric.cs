/*
 * Meta event holding the lyric syllable or word sung at this point in time.
 */
namespace BraveRix.Electric.MidiCS.Events {
    public class Lyric : MetaEvent {
        public Lyric(uint deltaTime, string text) : base(deltaTime, MetaEventType.Lyric) {
            Text = text;
        }

        public string Text { get; private set; }
    }
}

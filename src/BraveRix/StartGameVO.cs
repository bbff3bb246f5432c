/*
 * Holds a game's info together with its resource update byte count.
 */
namespace BraveRix {
    public class StartGameVO {
        public GameInfoVO gameInfo;
        public long resUpdateBytes;
    }
}

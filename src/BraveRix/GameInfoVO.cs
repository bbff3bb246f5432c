/*
 * Identifies a game by ID and name; gameLine is not set by the constructor.
 */
namespace BraveRix {
    public class GameInfoVO {
        public int gameID;
        public string gameName;
        public string gameLine;

        public GameInfoVO(int gameID, string gameName) {
            this.gameID = gameID;
            this.gameName = gameName;
        }
    }
}

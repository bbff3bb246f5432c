/*
 * Data carrier pairing a base URL with a game's info, with a parameterless constructor for filling
 * the fields later.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace BraveRix {
    public class CheckResUpdateVO {
        public string baseUrl;
        public GameInfoVO gameInfo;

        public CheckResUpdateVO() {
        }

        public CheckResUpdateVO(string baseUrl, GameInfoVO gameInfo) {
            this.baseUrl = baseUrl;
            this.gameInfo = gameInfo;
        }
    }
}

/*
 * Mutable progress record for one game's loading stages; LoadSceneCommand sets stage 2, updates
 * progress in place and passes resUpdateBytes on to Lua.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace BraveRix {
    public class LoadingStageProgressVO {
        public GameInfoVO gameInfo;
        public byte stage;
        public float progress;
        public long resUpdateBytes;

        public LoadingStageProgressVO(GameInfoVO gameInfo, byte stage, float progress, long resUpdateBytes) {
            this.gameInfo = gameInfo;
            this.stage = stage;
            this.progress = progress;
            this.resUpdateBytes = resUpdateBytes;
        }
    }
}

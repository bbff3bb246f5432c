/*
 * Holds the "E_reward" name constant for the BigScoreCard region.
 */
namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardConstant
    {
        #region 小游戏BigScoreCard

        public const string Reward = "E_reward";
        #endregion
    }
}

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Match states (SRspMatchInfo.inmatch) in which a turret may not fire.
    /// </summary>
    public class MatchState
    {
        public const int Settle = 3;
        public const int End = 4;
    }
}

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Room-server operations the robots react to.
    /// </summary>
    public enum rsop
    {
        SRSP_QGAME_RESET_CANON,
    }
}

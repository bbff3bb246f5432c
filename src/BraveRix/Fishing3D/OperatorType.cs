namespace BraveRix.Fishing3D
{
    /// <summary>
    /// How a turret fires: on the player's touches, or by itself each frame (the Auto skill).
    /// </summary>
    public enum OperatorType
    {
        Manual,
        Auto,
    }
}

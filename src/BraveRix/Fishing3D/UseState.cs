namespace BraveRix.Fishing3D
{
    /// <summary>
    /// A skill button's state: ready, running for its Duration, then cooling down.
    /// </summary>
    public enum UseState
    {
        None,
        Duration,
        Cooldown,
    }
}

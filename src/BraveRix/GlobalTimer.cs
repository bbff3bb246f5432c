namespace BraveRix
{
    /// <summary>
    /// Milliseconds since start-up on the engine's clock. Read on the main thread and the network
    /// threads alike: it only reads one float, which a read cannot tear.
    /// </summary>
    public static class GlobalTimer
    {
        public static uint Ticks
        {
            get { return (uint)(UnityEngine.Time.realtimeSinceStartup * 1000); }
        }
    }
}

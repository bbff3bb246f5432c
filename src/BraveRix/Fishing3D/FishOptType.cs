namespace BraveRix.Fishing3D
{
    /// <summary>
    /// The kinds of fish operation: moving along a path, or waiting on a timer (the clear-scene wave).
    /// </summary>
    public enum FishOptType
    {
        FOT_PATH,
        FOT_TIMER,
    }
}

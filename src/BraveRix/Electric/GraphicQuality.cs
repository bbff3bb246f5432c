namespace BraveRix.Electric
{
    /// <summary>
    /// Graphics level from the game config; the map uses it as a number (scenery per spot).
    /// </summary>
    public enum GraphicQuality
    {
        Off,
        Low,
        High,
    }
}

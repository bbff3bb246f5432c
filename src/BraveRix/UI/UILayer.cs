namespace BraveRix.UI
{
    /// <summary>
    /// Depth bands of the UI: a panel opened on a higher layer draws above the lower ones.
    /// </summary>
    public enum UILayer
    {
        Base = 0,
        Progress = 1000,
    }
}

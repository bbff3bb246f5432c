namespace BraveRix.Fishing3D
{
    /// <summary>
    /// What a server collision result does to a fish: CATCHED kills it, ATTACK only shows the hit.
    /// </summary>
    public enum FishCatchEventType
    {
        CATCH_EVENT_CATCHED,
        CATCH_EVENT_ATTACK,
    }
}

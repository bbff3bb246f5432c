namespace GameCenterSDK
{
    /// <summary>
    /// Result of a native request. The WaitFor_ loops wait while NetState is 0, so RS_SUCCESS must
    /// not be 0.
    /// </summary>
    public enum MNetState
    {
        RS_SUCCESS = 1
    }
}

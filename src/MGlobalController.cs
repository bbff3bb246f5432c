/// <summary>
/// Moves the shop app between its steps. STATE_INIT is the start step: the start screen with its
/// logo, where the shop login begins again (after a logout).
/// </summary>
public static class MGlobalController
{
    public static GameStates CurrentState { get; private set; }

    public static void ExecuteStep(GameStates state)
    {
        CurrentState = state;
        if (state == GameStates.STATE_INIT)
        {
            MStartManager.SetLogoDisplay(true);
        }
    }
}

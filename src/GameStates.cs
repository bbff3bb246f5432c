/// <summary>
/// Steps of the shop app's flow.
/// </summary>
public enum GameStates
{
    STATE_INIT = 0
}

namespace BraveRix
{
    /// <summary>
    /// A game's own facade part, created by GameFacades when the game starts and disposed when it
    /// quits.
    /// </summary>
    public interface IGameFacade
    {
        void Initialize();

        void Dispose();
    }
}

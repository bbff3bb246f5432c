/*
 * Notification names that GameFacade maps to its commands.
 */
namespace BraveRix.Game
{
    public class GameConstants
    {
        public const string StartUp = "StartUp";
    }
}

/*
 * Notification names that UnityFacade maps to StartUpCommand and LoadSceneCommand.
 */
namespace BraveRix.UnityDemo
{
    public class UnityConstants
    {
        public const string StartUp = "StartUp";

        public const string LoadScene = "LoadScene";
    }
}

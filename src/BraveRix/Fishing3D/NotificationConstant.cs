namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Notification names the scene mediators listen for; the values are the names their senders use.
    /// </summary>
    public class NotificationConstant
    {
        public const string UPDATE = "Update";
        public const string SCENEINITFINISHED = "Fishing3D.SceneInitFinished";
        public const string LoadingFinished = "LoadingFinished";
        public const string SERVERMESSAGE = "Fishing3D.ServerMessage";
        public const string SearchCanLockedFish = "Fishing3D.SearchCanLockedFish";
        public const string SearchCanLockedFishResult = "Fishing3D.SearchCanLockedFishResult";
        public const string FindFishByFishID = "Fishing3D.FindFishByFishID";
        public const string FindFishByFishIDResult = "Fishing3D.FindFishByFishIDResult";
        public const string CatchedFish = "Fishing3D.CatchedFish";
        public const string QuitScene = "Fishing3D.QuitScene";
        public const string GAMEINITFINISHED = "Fishing3D.GameInitFinished";
        public const string SwitchScreen = "SwitchScreen";

        /// <summary>
        /// The LoadingFinished body that belongs to this game.
        /// </summary>
        public const string Fishing3D = "Fishing3D";
    }
}

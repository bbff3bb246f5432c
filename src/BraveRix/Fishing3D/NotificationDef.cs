namespace BraveRix.Fishing3D
{
    /// <summary>
    /// Notification names used by the effect, clear-scene and robot mediators.
    /// </summary>
    public class NotificationDef
    {
        public const string Update = "Update";
        public const string LoadingFinished = "LoadingFinished";
        public const string Fishing3D_DisplayEffect = "Fishing3D.DisplayEffect";
        public const string Fishing3D_SearchCanLockedFishResult = "Fishing3D.SearchCanLockedFishResult";
        public const string Fishing3D_ServerMessage = "Fishing3D.ServerMessage";
        public const string SelfDeskProxy_SelectDesk = "SelfDeskProxy.SelectDesk";
    }
}

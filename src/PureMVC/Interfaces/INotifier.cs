namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC MultiCore Notifier.
    /// </summary>
    public interface INotifier
    {
        void SendNotification(string notificationName, object body = null, string type = null);

        void InitializeNotifier(string key);
    }
}

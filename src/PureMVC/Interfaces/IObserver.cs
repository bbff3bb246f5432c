namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC Observer.
    /// </summary>
    public interface IObserver
    {
        void NotifyObserver(INotification notification);

        bool CompareNotifyContext(object obj);
    }
}

using System;

namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC Observer.
    /// </summary>
    public interface IObserver
    {
        Action<INotification> NotifyMethod { set; }

        object NotifyContext { set; }

        void NotifyObserver(INotification notification);

        bool CompareNotifyContext(object obj);
    }
}

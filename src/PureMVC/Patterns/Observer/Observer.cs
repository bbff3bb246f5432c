using System;
using PureMVC.Interfaces;

namespace PureMVC.Patterns.Observer
{
    /// <summary>
    /// A Base <c>IObserver</c> implementation.
    /// 
    /// <para>An <c>Observer</c>, in PureMVC, is an object that encapsulates 
    /// information about an interested object with a method that 
    /// should be called when a particular <c>INotification</c> is broadcast.</para>
    /// 
    /// <para>In PureMVC, the <c>Observer</c> class assumes these responsibilities:</para>
    /// 
    /// <list type="">
    /// <item>Encapsulate the notification (callback) method of the interested object.</item>
    /// <item>Encapsulate the notification context (this) of the interested object.</item>
    /// <item>Provide methods for setting the interested object's notification method and context.</item>
    /// <item>Provide a method for notifying the interested object.</item>
    /// </list>
    /// </summary>
    public class Observer : IObserver
    {
        /// <summary>
        /// Notification method.
        /// </summary>
        public Action<INotification> NotifyMethod { get; set; }
        /// <summary>
        /// Notification context.
        /// </summary>
        public object NotifyContext { get; set; }

        /// <summary>
        /// Constructs an <c>Observer</c> instance.
        /// </summary>
        /// <param name="notifyMethod">the callback method of the interested object</param>
        /// <param name="notifyContext">the context of the interested object</param>
        public Observer(Action<INotification> notifyMethod, object notifyContext)
        {
            // Both values are stored as given. The callback is not checked here, so a null
            // callback only fails later in NotifyObserver.
            NotifyMethod = notifyMethod;
            NotifyContext = notifyContext;
        }

        /// <summary>
        /// Notify the interested object.
        /// </summary>
        /// <param name="Notification">the <c>INotification</c> to pass to the interested object's notification method</param>
        public virtual void NotifyObserver(INotification Notification)
        {
            // Runs synchronously on the caller's thread. Any exception from the callback reaches
            // whoever sent the notification.
            NotifyMethod(Notification);
        }

        /// <summary>
        /// Compare the given object to the notification context object.
        /// </summary>
        /// <param name="obj">the object to compare</param>
        /// <returns>Boolean indicating if the notification context and the object given are the same</returns>
        public virtual bool CompareNotifyContext(object obj)
        {
            // NotifyContext must be non-null here, since Equals is called on it. The comparison
            // uses the context's own Equals, so an override of Equals decides which observer
            // matches.
            return NotifyContext.Equals(obj);
        }
    }
}

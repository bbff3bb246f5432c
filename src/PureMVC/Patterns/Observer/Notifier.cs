using System;
using PureMVC.Interfaces;

namespace PureMVC.Patterns.Observer
{
    /// <summary>
    /// A base <c>INotifier</c> implementation: commands, mediators and proxies send notifications
    /// through the Facade of the core whose key they were given by <c>InitializeNotifier</c>.
    /// </summary>
    public class Notifier : INotifier
    {
        protected const string MULTITON_MSG = "multitonKey for this Notifier not yet initialized!";

        /// <summary>
        /// The key of the core this notifier belongs to.
        /// </summary>
        protected string MultitonKey;

        public virtual void SendNotification(string notificationName, object body = null, string type = null)
        {
            Facade.SendNotification(notificationName, body, type);
        }

        public void InitializeNotifier(string key)
        {
            MultitonKey = key;
        }

        /// <summary>
        /// The Facade of this notifier's core.
        /// </summary>
        protected Patterns.Facade.Facade Facade
        {
            get
            {
                if (MultitonKey == null)
                {
                    throw new Exception(MULTITON_MSG);
                }
                return (Patterns.Facade.Facade)Patterns.Facade.Facade.GetInstance(MultitonKey, () => new Patterns.Facade.Facade(MultitonKey));
            }
        }
    }
}

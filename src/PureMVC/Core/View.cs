using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Core
{
    /// <summary>
    /// The View of one core: the observer lists per notification and the registry of <c>IMediator</c> instances.
    /// </summary>
    public class View
    {
        protected readonly string multitonKey;

        protected readonly Dictionary<string, List<IObserver>> observerMap = new Dictionary<string, List<IObserver>>();

        protected readonly Dictionary<string, IMediator> mediatorMap = new Dictionary<string, IMediator>();

        public View(string key)
        {
            multitonKey = key;
        }

        public virtual void RegisterObserver(string notificationName, IObserver observer)
        {
            List<IObserver> observers;
            if (!observerMap.TryGetValue(notificationName, out observers))
            {
                observers = new List<IObserver>();
                observerMap[notificationName] = observers;
            }
            observers.Add(observer);
        }

        /// <summary>
        /// Notifies the observers of the notification in the order they registered. The list is copied first,
        /// so an observer may register or remove observers and mediators while it is being notified.
        /// </summary>
        public virtual void NotifyObservers(INotification notification)
        {
            List<IObserver> observers;
            if (observerMap.TryGetValue(notification.Name, out observers))
            {
                foreach (IObserver observer in observers.ToArray())
                {
                    observer.NotifyObserver(notification);
                }
            }
        }

        public virtual void RemoveObserver(string notificationName, object notifyContext)
        {
            List<IObserver> observers;
            if (observerMap.TryGetValue(notificationName, out observers))
            {
                observers.RemoveAll(observer => observer.CompareNotifyContext(notifyContext));
                if (observers.Count == 0)
                {
                    observerMap.Remove(notificationName);
                }
            }
        }

        /// <summary>
        /// Registers the mediator unless one of the same name is registered, makes it an observer of
        /// each notification it is interested in, then calls its <c>OnRegister</c>.
        /// </summary>
        public virtual void RegisterMediator(IMediator mediator)
        {
            if (mediatorMap.ContainsKey(mediator.MediatorName))
            {
                return;
            }
            mediator.InitializeNotifier(multitonKey);
            mediatorMap[mediator.MediatorName] = mediator;
            string[] interests = mediator.ListNotificationInterests();
            if (interests != null)
            {
                foreach (string interest in interests)
                {
                    RegisterObserver(interest, new Observer(mediator.HandleNotification, mediator));
                }
            }
            mediator.OnRegister();
        }

        public virtual IMediator RetrieveMediator(string mediatorName)
        {
            IMediator mediator;
            return mediatorMap.TryGetValue(mediatorName, out mediator) ? mediator : null;
        }

        public virtual IMediator RemoveMediator(string mediatorName)
        {
            IMediator mediator;
            if (!mediatorMap.TryGetValue(mediatorName, out mediator))
            {
                return null;
            }
            string[] interests = mediator.ListNotificationInterests();
            if (interests != null)
            {
                foreach (string interest in interests)
                {
                    RemoveObserver(interest, mediator);
                }
            }
            mediatorMap.Remove(mediatorName);
            mediator.OnRemove();
            return mediator;
        }
    }
}

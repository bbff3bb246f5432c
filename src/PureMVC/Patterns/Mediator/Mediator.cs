/*
 * Gives mediators a name, a view component and empty hooks. With no interests, the View registers
 * no observers for a plain Mediator, so a subclass overrides ListNotificationInterests and
 * HandleNotification to receive notifications.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Patterns.Mediator
{
    /// <summary>
    /// A base <c>IMediator</c> implementation.
    /// </summary>
    public class Mediator : Notifier, IMediator
    {
        /// <summary>
        /// The name of the <c>Mediator</c>.
        /// </summary>
        public const string NAME = "Mediator";

        public string MediatorName { get; protected set; }

        public object ViewComponent { get; set; }

        public Mediator(string mediatorName, object viewComponent = null)
        {
            // A null name falls back to NAME. Two unnamed mediators therefore share a name, and
            // the View ignores the second one registered.
            MediatorName = mediatorName ?? NAME;
            ViewComponent = viewComponent;
        }

        public virtual string[] ListNotificationInterests()
        {
            return new string[0];
        }

        public virtual void HandleNotification(INotification notification)
        {
        }

        public virtual void OnRegister()
        {
        }

        public virtual void OnRemove()
        {
        }
    }
}

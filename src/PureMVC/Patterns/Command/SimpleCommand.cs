using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Patterns.Command
{
    /// <summary>
    /// A base <c>ICommand</c> implementation.
    /// 
    /// <para>Your subclass should override the <c>Execute</c>
    /// method where your business logic will handle the <c>INotification</c>.</para>
    /// </summary>
    public class SimpleCommand : Notifier, ICommand
    {
        /// <summary>
        /// The <c>ICommand</c> to use in the <c>MacroCommand</c>.
        /// </summary>
        /// <param name="notification">the <c>INotification</c> to handle.</param>
        public virtual void Execute(INotification notification) {}
    }
}

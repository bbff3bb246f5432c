namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC Command.
    /// </summary>
    public interface ICommand : INotifier
    {
        void Execute(INotification notification);
    }
}

namespace PureMVC.Interfaces
{
    /// <summary>
    /// The interface definition for a PureMVC Proxy.
    /// </summary>
    public interface IProxy : INotifier
    {
        string ProxyName { get; }

        object Data { get; set; }

        void OnRegister();

        void OnRemove();
    }
}

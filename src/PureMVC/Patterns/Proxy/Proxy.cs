using PureMVC.Interfaces;
using PureMVC.Patterns.Observer;

namespace PureMVC.Patterns.Proxy
{
    /// <summary>
    /// A base Proxy implementation.
    /// 
    /// <para>In PureMVC, <c>Proxy</c> classes are used to manage parts of the application's data model.</para>
    /// 
    /// <para>A <c>Proxy</c> might simply manage a reference to a local data object, 
    /// in which case interacting with it might involve setting and
    /// getting of its data in synchronous fashion.</para>
    /// 
    /// <para><c>Proxy</c> classes are also used to encapsulate the application's interaction
    /// with remote services to save or retrieve data, in which case we adopt
    /// an asyncronous idiom; setting data (or calling a method) on the
    /// <c>Proxy</c> and listening for a <c>Notificaton</c> to be sent
    /// when the <c>Proxy</c> has retrieved the data from the service.</para>
    /// </summary>
    public class Proxy : Notifier, IProxy
    {
        /// <summary>
        /// Name of the <c>Proxy</c>
        /// </summary>
        public static string NAME = "Proxy";

        /// <summary>
        /// Name of the Proxy instance.
        /// </summary>
        public string ProxyName { get; protected set; }
        /// <summary>
        /// Data Object access.
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// Constructs a <c>Proxy</c> instance.
        /// </summary>
        /// <param name="proxyName">string name of the <c>Proxy</c> instance.</param>
        /// <param name="data">The data to be controlled by the <c>Proxy</c> instance.</param>
        public Proxy(string proxyName, object data = null)
        {
            // A null name falls back to NAME. Two proxies built with null names would therefore
            // share the key "Proxy".
            ProxyName = proxyName ?? NAME;
            // A null argument leaves Data untouched, so it keeps whatever value it already had,
            // which is null for a new instance.
            if (data != null)
            {
                Data = data;
            }
        }

        /// <summary>
        /// Called by the Model when the <c>Proxy</c> is registered.
        /// </summary>
        public virtual void OnRegister()
        {
        }

        /// <summary>
        /// Called by the Model when the <c>Proxy</c> is removed.
        /// </summary>
        public virtual void OnRemove()
        {
        }
    }
}

using System.Collections.Generic;
using PureMVC.Interfaces;

namespace PureMVC.Core
{
    /// <summary>
    /// The Model of one core: a named registry of <c>IProxy</c> instances.
    /// </summary>
    public class Model
    {
        protected readonly string multitonKey;

        protected readonly Dictionary<string, IProxy> proxyMap = new Dictionary<string, IProxy>();

        public Model(string key)
        {
            multitonKey = key;
        }

        /// <summary>
        /// Registers the proxy under its name, replacing one of the same name, then calls its <c>OnRegister</c>.
        /// </summary>
        public virtual void RegisterProxy(IProxy proxy)
        {
            proxy.InitializeNotifier(multitonKey);
            proxyMap[proxy.ProxyName] = proxy;
            proxy.OnRegister();
        }

        public virtual IProxy RetrieveProxy(string proxyName)
        {
            IProxy proxy;
            return proxyMap.TryGetValue(proxyName, out proxy) ? proxy : null;
        }

        public virtual IProxy RemoveProxy(string proxyName)
        {
            IProxy proxy;
            if (proxyMap.TryGetValue(proxyName, out proxy))
            {
                proxyMap.Remove(proxyName);
                proxy.OnRemove();
            }
            return proxy;
        }
    }
}

/*
 * A PureMVC proxy registered as "Fishing3D", holding whatever data is passed at construction.
 */
using PureMVC.Patterns.Proxy;

namespace BraveRix.Fishing3D.Model
{
    public class Fishing3DProxy : Proxy
    {
        public new const string NAME = "Fishing3D";

        public Fishing3DProxy(string proxyName = NAME, object data = null) : base(proxyName, data)
        {

        }
    }
}

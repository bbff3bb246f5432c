/*
 * A PureMVC proxy named "RoomProxy"; GetModel returns its data as a RoomModel, or null when the
 * data is another type.
 */
using PureMVC.Patterns.Proxy;

namespace BraveRix.Fishing3D.Model
{
    public class RoomProxy : Proxy
    {
        public new const string NAME = "RoomProxy";

        public RoomProxy(string proxyName = NAME, object data = null) : base(proxyName, data)
        {

        }

        public RoomModel GetModel()
        {
            return Data as RoomModel;
        }
    }
}

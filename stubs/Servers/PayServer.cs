// Loopback stand-in for the pay validation server: every GET answers {"state":0} (payments closed) unless a test's own call sets Paid; on 127.0.0.1.
using System.Net;
using System.Text;

namespace Servers
{
    public class PayServer : HttpStandIn
    {
        // Set only by a test's own call.
        public bool Paid { get; set; }

        public PayServer(int port)
        {
            Listen(port, "/");
        }

        protected override byte[] Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            return Encoding.UTF8.GetBytes("{\"state\":" + (Paid ? 1 : 0) + "}");
        }
    }
}

// Loopback stand-in for the pay validation server: every GET answers {"state":0} (payments closed) unless a test's own call sets Paid; on 127.0.0.1.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace Servers
{
    public class PayServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        // Set only by a test's own call.
        public bool Paid { get; set; }
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public PayServer(int port)
        {
            Port = port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "PayServer" }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                byte[] bytes = Encoding.UTF8.GetBytes("{\"state\":" + (Paid ? 1 : 0) + "}");
                try
                {
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

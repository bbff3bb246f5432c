// Base of the loopback HTTP stand-ins (web, shop, pay): a listener on 127.0.0.1 that answers each request on a thread of its own.
using System;
using System.Net;
using System.Threading;

namespace Servers
{
    public abstract class HttpStandIn : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        // Listens under Url + path; each constructor calls it last, once the answers' state is set.
        protected void Listen(int port, string path)
        {
            Port = port;
            listener.Prefixes.Add(Url + path);
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                new Thread(() => Reply(context)) { IsBackground = true }.Start();
            }
        }

        void Reply(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                byte[] bytes = Answer(context.Request, response);
                if (bytes != null)
                {
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                response.Close();
            }
            catch (Exception)
            {
                response.Abort();
            }
        }

        // The body of the answer (null: none, as with a status code set on the response).
        protected abstract byte[] Answer(HttpListenerRequest request, HttpListenerResponse response);

        public void Dispose()
        {
            listener.Close();
        }
    }
}

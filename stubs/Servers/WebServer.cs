// Loopback stand-in for the web servers (asset bundles, version files, photos): serves a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Servers
{
    public class WebServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly string root;

        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public WebServer(string folder, int port)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Port = port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "WebServer" }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                new Thread(() => Answer(context)) { IsBackground = true }.Start();
            }
        }

        // GET /a/b?query answers the file {folder}/a/b, or 404.
        void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                string path = Path.GetFullPath(Path.Combine(root, relative));
                if (path.StartsWith(root, StringComparison.Ordinal) && File.Exists(path))
                {
                    byte[] bytes = File.ReadAllBytes(path);
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    response.StatusCode = 404;
                }
                response.Close();
            }
            catch (Exception)
            {
                response.Abort();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

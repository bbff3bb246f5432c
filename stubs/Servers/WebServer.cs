// Loopback stand-in for the web servers (asset bundles, version files, photos): serves a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;

namespace Servers
{
    public class WebServer : HttpStandIn
    {
        readonly string root;

        public WebServer(string folder, int port)
        {
            root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Listen(port, "/");
        }

        // GET /a/b?query answers the file {folder}/a/b, or 404.
        protected override byte[] Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string relative = Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(root, relative));
            if (path.StartsWith(root, StringComparison.Ordinal) && File.Exists(path)) return File.ReadAllBytes(path);
            response.StatusCode = 404;
            return null;
        }
    }
}

// Stand-in for UnityEngine.Networking.UnityWebRequest and its download handlers: real HTTP (hosts mapped by
// BRAVERIX_HOSTS) and file:// URLs, fetched on a worker thread and seen by the game from one frame to the next.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseProxy = false });
        readonly object m_Lock = new object();
        // Written by the worker; published to the game at its first look in each frame, as Unity updates
        // requests between frames.
        bool m_WorkerDone;
        string m_WorkerError;
        long m_Received, m_Length = -1;
        int m_SeenFrame = -1;
        bool m_Done, m_Sent;
        string m_Error;
        float m_Progress;

        readonly string m_Method;

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            m_Method = method;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };
        }

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;

        public bool isDone { get { Publish(); return m_Done; } }
        public string error { get { Publish(); return m_Error; } }
        public float downloadProgress { get { Publish(); return m_Progress; } }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (m_Sent) throw new InvalidOperationException("UnityWebRequest has already been sent; its request cannot be sent again");
            m_Sent = true;
            m_SeenFrame = Time.frameCount;
            DownloadHandler handler = downloadHandler;
            string target = Settings.MapUrl(url), verb = m_Method;
            // Each request on its own thread, as the player's web requests do not wait for one another.
            new Thread(() => Fetch(target, verb, handler)) { IsBackground = true, Name = "UnityWebRequest" }.Start();
            return new UnityWebRequestAsyncOperation(this);
        }

        void Publish()
        {
            int frame = Time.frameCount;
            lock (m_Lock)
            {
                if (m_Done || !m_Sent || frame == m_SeenFrame) return;
                m_SeenFrame = frame;
                m_Progress = m_Length > 0 ? (float)m_Received / m_Length : 0f;
                if (!m_WorkerDone) return;
                m_Done = true;
                m_Error = m_WorkerError;
                m_Progress = 1f;
            }
        }

        void Fetch(string target, string verb, DownloadHandler handler)
        {
            string error = null;
            long code = 0;
            byte[] body = null;
            try
            {
                if (target.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = target.Substring(7);
                    int query = path.IndexOf('?');
                    body = File.ReadAllBytes(Uri.UnescapeDataString(query < 0 ? path : path.Substring(0, query)));
                }
                else
                {
                    // One shared client: Mono's HttpWebRequest answers parallel requests seconds late.
                    using (HttpResponseMessage response = s_Client.SendAsync(new HttpRequestMessage(new HttpMethod(verb), target), HttpCompletionOption.ResponseHeadersRead).Result)
                    using (Stream stream = response.Content.ReadAsStreamAsync().Result)
                    {
                        code = (long)response.StatusCode;
                        lock (m_Lock) m_Length = response.Content.Headers.ContentLength ?? -1;
                        var data = new MemoryStream();
                        var buffer = new byte[16384];
                        int n;
                        while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            data.Write(buffer, 0, n);
                            lock (m_Lock) m_Received += n;
                        }
                        body = data.ToArray();
                        if (code >= 400) error = "HTTP/1.1 " + code + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                // A failed connection or a missing file reports the .NET exception's message,
                // where Unity reports its own texts such as "Cannot resolve destination host".
                error = (e is AggregateException ? e.InnerException : e).Message;
            }
            if (handler != null && body != null) handler.m_Data = body;
            lock (m_Lock)
            {
                m_WorkerError = error;
                m_WorkerDone = true;
            }
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose && downloadHandler != null) downloadHandler.Dispose();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request) { webRequest = request; }

        public UnityWebRequest webRequest { get; private set; }

        protected internal override void Poll()
        {
            SetProgress(webRequest.downloadProgress);
            if (webRequest.isDone) SetDone();
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
        }
    }

    // The downloaded bytes (also on an HTTP error, as in Unity); null until the transfer ends and after Dispose.
    public class DownloadHandler : IDisposable
    {
        internal volatile byte[] m_Data;

        public byte[] data { get { return m_Data; } }
        public string text { get { byte[] d = m_Data; return d == null ? null : Encoding.UTF8.GetString(d); } }

        public virtual void Dispose() { m_Data = null; }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler { }

    // The bytes decoded as a PNG or JPEG image.
    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D m_Texture;

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null && m_Data != null)
                {
                    m_Texture = new Texture2D(2, 2);
                    m_Texture.LoadImage(m_Data);
                }
                return m_Texture;
            }
        }

        public static Texture2D GetContent(UnityWebRequest www) { return ((DownloadHandlerTexture)www.downloadHandler).texture; }
    }

    // The bytes as an audio clip (its length read from a WAV file, else a default).
    public sealed class DownloadHandlerAudioClip : DownloadHandler
    {
        readonly string m_Url;
        AudioClip m_Clip;

        /// <summary>
        /// audioType is ignored here, while Unity decodes the download by it; the clip is built
        /// from the URL's file name and the bytes alone.
        /// </summary>
        public DownloadHandlerAudioClip(string url, AudioType audioType) { m_Url = url; }

        public AudioClip audioClip
        {
            get
            {
                if (m_Clip == null && m_Data != null)
                    m_Clip = AudioClip.FromFile(Path.GetFileNameWithoutExtension(m_Url.Split('?')[0]), m_Data);
                return m_Clip;
            }
        }
    }
}

// Stand-in settings: the one place that reads the BRAVERIX_* environment variables (see the README).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Settings
    {
        // Application.persistentDataPath (PlayerPrefs, downloads, caches).
        public static string PersistentDataPath { get; set; } =
            Env("BRAVERIX_PERSISTENT_DATA_PATH") ?? Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
        // Application.dataPath: the repo's Assets folder (streamingAssetsPath is its StreamingAssets).
        public static string DataPath { get; set; } = Env("BRAVERIX_DATA_PATH") ?? FindAssets();
        public static RuntimePlatform Platform { get; set; } =
            (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), Env("BRAVERIX_PLATFORM") ?? "Android", true);
        public static int ScreenWidth { get; set; } = int.Parse(Env("BRAVERIX_SCREEN_WIDTH") ?? "1280");
        public static int ScreenHeight { get; set; } = int.Parse(Env("BRAVERIX_SCREEN_HEIGHT") ?? "720");
        // The port of the web stand-in (stubs/Servers).
        public static int WebPort { get; set; } = int.Parse(Env("BRAVERIX_WEB_PORT") ?? "8480");
        // The ports of the shop server and the pay validation stand-ins (stubs/Servers).
        public static int ShopPort { get; set; } = int.Parse(Env("BRAVERIX_SHOP_PORT") ?? "8482");
        public static int PayPort { get; set; } = int.Parse(Env("BRAVERIX_PAY_PORT") ?? "8483");
        // The port of the Fishing3D game server stand-in (stubs/Servers).
        public static int FishPort { get; set; } = int.Parse(Env("BRAVERIX_FISH_PORT") ?? "8481");
        // Host map for URLs and sockets: "host[:port]=127.0.0.1:port,...".
        public static Dictionary<string, string> Hosts { get; set; } = ParseHosts(Env("BRAVERIX_HOSTS"));

        static string Env(string name)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? null : v;
        }

        static string FindAssets()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "Assets");
                    if (Directory.Exists(p)) return p;
                }
            }
            return Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        }

        public static Dictionary<string, string> ParseHosts(string spec)
        {
            var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (spec ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) map[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
            }
            return map;
        }

        // Applies the host map to a host and port ("host:port" entries first, then "host").
        public static bool MapHost(ref string host, ref int port)
        {
            string to;
            if (!Hosts.TryGetValue(host + ":" + port, out to) && !Hosts.TryGetValue(host, out to)) return false;
            int colon = to.LastIndexOf(':');
            if (colon > 0) { port = int.Parse(to.Substring(colon + 1)); to = to.Substring(0, colon); }
            host = to;
            return true;
        }

        // Applies the host map to the authority of a URL ("scheme://host[:port]/..."); others come back unchanged.
        public static string MapUrl(string url)
        {
            Uri uri;
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile) return url;
            string host = uri.Host;
            int port = uri.Port;
            if (!MapHost(ref host, ref port)) return url;
            int start = url.IndexOf("://", StringComparison.Ordinal) + 3;
            int end = url.IndexOfAny(new[] { '/', '?', '#' }, start);
            if (end < 0) end = url.Length;
            return url.Substring(0, start) + host + ":" + port + url.Substring(end);
        }
    }
}

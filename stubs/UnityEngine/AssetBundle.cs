// Stand-in for UnityEngine.AssetBundle, its requests and AssetBundleManifest: a bundle file is a zip of plain asset files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        // The open bundles, keyed by their entry names: Unity refuses a second copy of a loaded bundle.
        static readonly Dictionary<string, AssetBundle> s_Loaded = new Dictionary<string, AssetBundle>();

        static AssetBundle() { EngineHost.Resetting += () => UnloadAllAssetBundles(true); }

        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>();
        readonly Dictionary<string, string> m_Names = new Dictionary<string, string>();
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();
        string m_Key;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogErrorFormat("Unable to open archive file: {0}", path);
                return null;
            }
            return Open(File.ReadAllBytes(path), path);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(LoadFromFile(path));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return Open(binary, "memory");
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle bundle in s_Loaded.Values.ToList()) bundle.Unload(unloadAllObjects);
        }

        static AssetBundle Open(byte[] bytes, string source)
        {
            var bundle = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/")) continue;
                        var data = new MemoryStream();
                        using (Stream s = entry.Open()) s.CopyTo(data);
                        string path = entry.FullName.Replace('\\', '/');
                        bundle.m_Entries[path.ToLowerInvariant()] = data.ToArray();
                        bundle.m_Names[path.ToLowerInvariant()] = path;
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogErrorFormat("Failed to read data for the AssetBundle '{0}'.", source);
                return null;
            }
            bundle.m_Key = string.Join("\n", bundle.m_Entries.Keys.OrderBy(k => k, StringComparer.Ordinal));
            if (s_Loaded.ContainsKey(bundle.m_Key))
            {
                Debug.LogErrorFormat("The AssetBundle '{0}' can't be loaded because another AssetBundle with the same files is already loaded.", source);
                return null;
            }
            bundle.name = source == "memory" ? string.Empty : Path.GetFileName(source);
            s_Loaded.Add(bundle.m_Key, bundle);
            return bundle;
        }

        // Asset names: the entry's path in the zip, or its file name with or without extension (any case).
        string FindEntry(string name)
        {
            string n = name.Replace('\\', '/').ToLowerInvariant();
            if (m_Entries.ContainsKey(n)) return n;
            foreach (string key in m_Entries.Keys)
            {
                string file = key.Substring(key.LastIndexOf('/') + 1);
                if (file == n || Path.GetFileNameWithoutExtension(file) == n) return key;
            }
            return null;
        }

        Object LoadEntry(string key)
        {
            Object asset;
            if (!m_Assets.TryGetValue(key, out asset) || !asset)
            {
                asset = AssetFiles.Read(m_Names[key], m_Entries[key], Resolve);
                if (asset != null) m_Assets[key] = asset;
            }
            return asset;
        }

        // A reference from one asset to another: this bundle first, then the other loaded bundles, then Resources.
        Object Resolve(string name, Type type)
        {
            foreach (AssetBundle bundle in new[] { this }.Concat(s_Loaded.Values))
            {
                string key = bundle.m_Key != null ? bundle.FindEntry(name) : null;
                if (key != null) return AssetFiles.Fit(bundle.LoadEntry(key), type);
            }
            return Resources.Load(name, type);
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (m_Key == null)
            {
                Debug.LogErrorFormat("This AssetBundle has been unloaded: {0}", name);
                return null;
            }
            string key = FindEntry(name);
            return key == null ? null : AssetFiles.Fit(LoadEntry(key), type);
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            Object asset = LoadAsset(name, type);
            return new AssetBundleRequest(asset == null ? new Object[0] : new[] { asset });
        }

        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            if (m_Key == null) return list.ToArray();
            foreach (string key in m_Entries.Keys.ToList())
            {
                Object asset = AssetFiles.Fit(LoadEntry(key), type);
                if (asset != null) list.Add(asset);
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type) { return new AssetBundleRequest(LoadAllAssets(type)); }

        // Closes the bundle; with true the assets taken from it are destroyed too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Key == null) return;
            s_Loaded.Remove(m_Key);
            m_Key = null;
            if (unloadAllLoadedObjects)
                foreach (Object asset in m_Assets.Values) DestroyImmediate(asset, true);
            m_Assets.Clear();
        }

        // Resources.UnloadAsset: the next load reads the asset again.
        internal static void Forget(Object asset)
        {
            foreach (AssetBundle bundle in s_Loaded.Values)
                foreach (string key in bundle.m_Assets.Where(p => p.Value == asset).Select(p => p.Key).ToList())
                    bundle.m_Assets.Remove(key);
        }
    }

    // The bundle is read at once; as in Unity, the request reports done in a later frame.
    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly int m_Frame = Time.frameCount;
        internal AssetBundleCreateRequest(AssetBundle bundle) { assetBundle = bundle; }

        public AssetBundle assetBundle { get; private set; }
        protected internal override void Poll() { if (Time.frameCount > m_Frame) SetDone(); }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly int m_Frame = Time.frameCount;
        readonly Object[] m_Assets;
        internal AssetBundleRequest(Object[] assets) { m_Assets = assets; }

        public Object asset { get { return m_Assets.Length > 0 ? m_Assets[0] : null; } }
        public Object[] allAssets { get { return m_Assets; } }
        protected internal override void Poll() { if (Time.frameCount > m_Frame) SetDone(); }
    }

    // The asset "AssetBundleManifest" of the manifest bundle: "bundles" maps each bundle to its direct dependencies.
    public class AssetBundleManifest : Object
    {
        [SerializeField] Dictionary<string, string[]> bundles = new Dictionary<string, string[]>();

        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Queue<string>(new[] { assetBundleName });
            while (todo.Count > 0)
            {
                string[] deps;
                if (!bundles.TryGetValue(todo.Dequeue(), out deps)) continue;
                foreach (string dep in deps)
                    if (dep != assetBundleName && !all.Contains(dep)) { all.Add(dep); todo.Enqueue(dep); }
            }
            return all.ToArray();
        }
    }
}

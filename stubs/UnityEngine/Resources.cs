// Stand-in for UnityEngine.Resources: serves the plain asset files under Application.dataPath + "/Resources".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        // Loaded assets by file: Unity hands out the same object until it is unloaded.
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        static Resources() { EngineHost.Resetting += () => s_Loaded.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            foreach (string file in Find(path))
            {
                Object asset = AssetFiles.Fit(LoadFile(file), systemTypeInstance);
                if (asset != null) return asset;
            }
            return null;
        }

        // Assets may only be unloaded one by one; the next Load reads the file again.
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component || assetToUnload is AssetBundle)
            {
                Debug.LogError("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components / AssetBundles");
                return;
            }
            foreach (string key in s_Loaded.Where(p => p.Value == assetToUnload).Select(p => p.Key).ToList()) s_Loaded.Remove(key);
            AssetBundle.Forget(assetToUnload);
        }


        static Object LoadFile(string file)
        {
            Object asset;
            if (!s_Loaded.TryGetValue(file, out asset) || !asset)
            {
                asset = AssetFiles.Read(file, File.ReadAllBytes(file), Load);
                if (asset != null) s_Loaded[file] = asset;
            }
            return asset;
        }

        // The files whose path under Resources, without extension, is the given path (any case).
        static IEnumerable<string> Find(string path)
        {
            string[] parts = path.Replace('\\', '/').Trim('/').Split('/');
            string dir = Path.Combine(Application.dataPath, "Resources");
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
                dir = Directory.Exists(dir) ? Directory.GetDirectories(dir).FirstOrDefault(d => Path.GetFileName(d).Equals(parts[i], StringComparison.OrdinalIgnoreCase)) : null;
            if (dir == null || !Directory.Exists(dir)) return new string[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta") &&
                Path.GetFileNameWithoutExtension(f).Equals(parts[parts.Length - 1], StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal);
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using AssetBundles;

// The test games' bundles and contexts (TestGame, ElectricGame, Fishing3DGame), laid out and encoded by the
// project's own AssetBundles.Utility.
static class GameBundles
{
    // A bundle file {folder}/{bundleName}, a zip of the entries (path in the bundle -> bytes), listed in the context.
    public static void Bundle(AssetBundleContext context, string folder, string bundleName, string assetName, IDictionary<string, byte[]> entries)
    {
        Directory.CreateDirectory(folder);
        string path = folder + "/" + bundleName;
        using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        {
            foreach (KeyValuePair<string, byte[]> entry in entries)
                using (Stream s = zip.CreateEntry(entry.Key).Open())
                    s.Write(entry.Value, 0, entry.Value.Length);
        }
        context.assetBundleInfoList.Add(new AssetBundleInfo
        {
            assetBundleName = bundleName, assetName = assetName, path = bundleName, byteSize = new FileInfo(path).Length,
        });
    }

    // The game's code and asset contexts and its version file, in its config folder.
    public static void Publish(string root, string game, AssetBundleContext code, AssetBundleContext assets)
    {
        Directory.CreateDirectory(Utility.GetConfigPathLocation(root, game, true));
        Utility.WriteBsonDataToFile(Utility.GetCodeContextFileFullPath(root, game, true), code);
        Utility.WriteBsonDataToFile(Utility.GetAssetContextFileFullPath(root, game, true), assets);
        Utility.WriteBsonDataToFile(Utility.GetVersionCodeFileFullPath(root, game, true),
            new AssetBundleVersion { platform = Utility.GetPlatformName() });
    }
}

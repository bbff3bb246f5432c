using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using AssetBundles;

// Writes the small game "Demo" for the web stand-in, laid out and encoded by the project's own AssetBundles.Utility:
// a code bundle with main.lua, the bundles "hero" (a prefab) depending on "shared" (a text), "sounds" (a clip),
// "scenes" with the scene "Demo", and the manifest bundle "ab".
static class TestGame
{
    public const string Name = "Demo";

    public static void Build(string root, string mainLua, string greeting = "hello")
    {
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();
        Bundle(code, server + "/lua", "demo_luaout", "LuaOut", "assets/braverix/minigames/demo/luaout/main.lua.bytes", mainLua);
        Bundle(assets, server + "/ab", "shared", "Shared", "assets/demo/greeting.txt", greeting);
        Bundle(assets, server + "/ab", "hero", "Hero", "assets/demo/hero.prefab", "{}");
        Bundle(assets, server + "/ab", "sounds", "Sounds", "assets/demo/bgm.ogg", "");
        Bundle(assets, server + "/ab", "scenes", "Scenes", "assets/demo/scenes/demo.unity", "");
        Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", "AssetBundleManifest.asset",
            "{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {\"hero\": [\"shared\"]}}}");

        Directory.CreateDirectory(Utility.GetConfigPathLocation(root, Name, true));
        Utility.WriteBsonDataToFile(Utility.GetCodeContextFileFullPath(root, Name, true), code);
        Utility.WriteBsonDataToFile(Utility.GetAssetContextFileFullPath(root, Name, true), assets);
        Utility.WriteBsonDataToFile(Utility.GetVersionCodeFileFullPath(root, Name, true),
            new AssetBundleVersion { platform = Utility.GetPlatformName() });
    }

    static void Bundle(AssetBundleContext context, string folder, string bundleName, string assetName, string entry, string text)
    {
        Directory.CreateDirectory(folder);
        string path = folder + "/" + bundleName;
        using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        using (var writer = new StreamWriter(zip.CreateEntry(entry).Open(), new UTF8Encoding(false)))
            writer.Write(text);
        context.assetBundleInfoList.Add(new AssetBundleInfo
        {
            assetBundleName = bundleName, assetName = assetName, path = bundleName, byteSize = new FileInfo(path).Length,
        });
    }
}

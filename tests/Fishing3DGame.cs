using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using AssetBundles;

// Writes the Fishing3D game's content (tests/Fishing3D) for the web stand-in, laid out by the project's own
// AssetBundles.Utility: the code bundle with main.lua, the bundles "fishing3d" (panels, turret, configs, path data,
// shaders and the 26 fish), "effects", "scenes" and the manifest bundle "ab". Every fish is the one blank model
// Fish.prefab, every effect Effect.prefab, every shader an empty file.
static class Fishing3DGame
{
    public const string Name = "Fishing3D";
    public const int ID = 2;

    static readonly string[] Shaders = { "FishBlendTex", "FishBlendColor", "FishSimple", "FishAddTex", "FishDissolve" };
    static readonly string[] Effects = { "Effect_Dead_Self", "Effect_Dead_Other", "Effect_BigCard", "Effect_SpeedUp" };
    static readonly string[] Sounds = { "019", "U_click", "E_fire", "E_hit", "E_pickup", "E_reward", "E_skill_lock", "E_skill_accelerate", "E_skill_automatic", "E_skill_wild" };

    public static void Build(string root)
    {
        string content = Path.GetFullPath("Fishing3D");
        Func<string, string> read = file => File.ReadAllText(Path.Combine(content, file));
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();

        Bundle(code, server + "/lua", "fishing3d_luaout", "LuaOut",
            new Dictionary<string, string> { { "assets/braverix/minigames/fishing3d/luaout/main.lua.bytes", read("main.lua") } });
        var game = Directory.GetFiles(content).Select(Path.GetFileName)
            .Where(f => f != "main.lua" && f != "Fish.prefab" && f != "Effect.prefab")
            .ToDictionary(f => "assets/fishing3d/" + f, read);
        for (int i = 0; i < 26; i++) game["assets/fishing3d/fish/Fish" + i + ".prefab"] = read("Fish.prefab");
        foreach (string shader in Shaders) game["assets/fishing3d/shaders/" + shader + ".shader"] = "";
        Bundle(assets, server + "/ab", "fishing3d", "Fishing3D", game);
        Bundle(assets, server + "/ab", "effects", "Effects", Effects.ToDictionary(e => "assets/fishing3d/effects/" + e + ".prefab", e => read("Effect.prefab")));
        Bundle(assets, server + "/ab", "audio", "Audio", Sounds.ToDictionary(e => "assets/fishing3d/audio/" + e + ".ogg", e => ""));
        Bundle(assets, server + "/ab", "scenes", "Scenes", new Dictionary<string, string> { { "assets/fishing3d/scenes/fishing3d.unity", "" } });
        Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", new Dictionary<string, string>
        {
            { "AssetBundleManifest.asset", "{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {}}}" }
        });

        Directory.CreateDirectory(Utility.GetConfigPathLocation(root, Name, true));
        Utility.WriteBsonDataToFile(Utility.GetCodeContextFileFullPath(root, Name, true), code);
        Utility.WriteBsonDataToFile(Utility.GetAssetContextFileFullPath(root, Name, true), assets);
        Utility.WriteBsonDataToFile(Utility.GetVersionCodeFileFullPath(root, Name, true),
            new AssetBundleVersion { platform = Utility.GetPlatformName() });
    }

    static void Bundle(AssetBundleContext context, string folder, string bundleName, string assetName, Dictionary<string, string> entries)
    {
        Directory.CreateDirectory(folder);
        string path = folder + "/" + bundleName;
        using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        {
            foreach (KeyValuePair<string, string> entry in entries)
            {
                using (var writer = new StreamWriter(zip.CreateEntry(entry.Key).Open(), new UTF8Encoding(false)))
                    writer.Write(entry.Value);
            }
        }
        context.assetBundleInfoList.Add(new AssetBundleInfo
        {
            assetBundleName = bundleName, assetName = assetName, path = bundleName, byteSize = new FileInfo(path).Length,
        });
    }
}

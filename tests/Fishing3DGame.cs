/*
 * Builds Fishing3D's content under a web root and publishes it through GameBundles. Build puts
 * main.lua alone into a code context. Every other top-level file of the Fishing3D folder, except
 * the two model templates, goes by its bare name into the fishing3d bundle, along with 26 fish
 * copies and empty shaders. Effects, audio, scenes and the manifest each get their own bundle in
 * the asset context, and both contexts then go to Publish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AssetBundles;

// Writes the Fishing3D game's content (tests/Fishing3D) for the web stand-in (GameBundles): the code bundle with
// main.lua, the bundles "fishing3d" (panels, turret, configs, path data, shaders and the 26 fish), "effects",
// "audio", "scenes" and the manifest bundle "ab". Every fish is the one blank model Fish.prefab, every effect Effect.prefab,
// every shader an empty file.
static class Fishing3DGame
{
    /// <summary>
    /// The tests send Name and ID in the GameInfoVO for CheckResUpdate. Name also places the
    /// published files.
    /// </summary>
    public const string Name = "Fishing3D";
    public const int ID = 2;

    static readonly string[] Shaders = { "FishBlendTex", "FishBlendColor", "FishSimple", "FishAddTex", "FishDissolve" };
    static readonly string[] Effects = { "Effect_Dead_Self", "Effect_Dead_Other", "Effect_BigCard", "Effect_SpeedUp" };
    /// <summary>
    /// Each sound becomes an empty .ogg entry in the Audio bundle.
    /// </summary>
    static readonly string[] Sounds = { "019", "U_click", "E_fire", "E_hit", "E_pickup", "E_reward", "E_skill_lock", "E_skill_accelerate", "E_skill_automatic", "E_skill_wild" };

    public static void Build(string root)
    {
        // Relative to the working directory, like Electric's content.
        string content = Path.GetFullPath("Fishing3D");
        Func<string, byte[]> read = file => File.ReadAllBytes(Path.Combine(content, file));
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();

        GameBundles.Bundle(code, server + "/lua", "fishing3d_luaout", "LuaOut",
            new Dictionary<string, byte[]> { { "assets/braverix/minigames/fishing3d/luaout/main.lua.bytes", read("main.lua") } });
        // GetFiles takes only the folder's top level, so subfolders are not packed. Each kept file
        // is read once under its bare name.
        var game = Directory.GetFiles(content).Select(Path.GetFileName)
            .Where(f => f != "main.lua" && f != "Fish.prefab" && f != "Effect.prefab")
            .ToDictionary(f => "assets/fishing3d/" + f, read);
        // Fish0 to Fish25 each read Fish.prefab again, so all 26 hold identical bytes. The indexer
        // would overwrite a same-named entry.
        for (int i = 0; i < 26; i++) game["assets/fishing3d/fish/Fish" + i + ".prefab"] = read("Fish.prefab");
        // Shader entries are empty files under a shaders subpath.
        foreach (string shader in Shaders) game["assets/fishing3d/shaders/" + shader + ".shader"] = new byte[0];
        GameBundles.Bundle(assets, server + "/ab", "fishing3d", "Fishing3D", game);
        // Every effect name maps to the same Effect.prefab content.
        GameBundles.Bundle(assets, server + "/ab", "effects", "Effects", Effects.ToDictionary(e => "assets/fishing3d/effects/" + e + ".prefab", e => read("Effect.prefab")));
        GameBundles.Bundle(assets, server + "/ab", "audio", "Audio", Sounds.ToDictionary(e => "assets/fishing3d/audio/" + e + ".ogg", e => new byte[0]));
        GameBundles.Bundle(assets, server + "/ab", "scenes", "Scenes", new Dictionary<string, byte[]> { { "assets/fishing3d/scenes/fishing3d.unity", new byte[0] } });
        // The manifest entry sits at the bundle root and lists no bundles.
        GameBundles.Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", new Dictionary<string, byte[]>
        {
            { "AssetBundleManifest.asset", Encoding.UTF8.GetBytes("{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {}}}") }
        });
        // The code context and the asset context are published together under Name.
        GameBundles.Publish(root, Name, code, assets);
    }
}

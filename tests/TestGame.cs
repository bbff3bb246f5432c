using System.Collections.Generic;
using System.Text;
using AssetBundles;

// Writes the small game "Demo" for the web stand-in: a code bundle with main.lua, the bundles "hero" (a prefab)
// depending on "shared" (a text), "sounds" (three clips), "scenes" with the scene "Demo", and the manifest bundle "ab".
static class TestGame
{
    public const string Name = "Demo";

    public static void Build(string root, string mainLua, string greeting = "hello")
    {
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();
        GameBundles.Bundle(code, server + "/lua", "demo_luaout", "LuaOut", One("assets/braverix/minigames/demo/luaout/main.lua.bytes", mainLua));
        GameBundles.Bundle(assets, server + "/ab", "shared", "Shared", One("assets/demo/greeting.txt", greeting));
        GameBundles.Bundle(assets, server + "/ab", "hero", "Hero", One("assets/demo/hero.prefab", "{}"));
        GameBundles.Bundle(assets, server + "/ab", "sounds", "Sounds", new Dictionary<string, byte[]> {
            { "assets/demo/bgm.ogg", new byte[0] }, { "assets/demo/ding.ogg", new byte[0] }, { "assets/demo/click.ogg", new byte[0] } });
        GameBundles.Bundle(assets, server + "/ab", "scenes", "Scenes", One("assets/demo/scenes/demo.unity", ""));
        GameBundles.Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", One("AssetBundleManifest.asset",
            "{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {\"hero\": [\"shared\"]}}}"));
        GameBundles.Publish(root, Name, code, assets);
    }

    static Dictionary<string, byte[]> One(string entry, string text)
    {
        return new Dictionary<string, byte[]> { { entry, Encoding.UTF8.GetBytes(text) } };
    }
}

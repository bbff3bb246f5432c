/*
 * Builds the Electric game's content under a web root and publishes it. Build reads the source
 * files from the Electric folder, then calls GameBundles.Bundle once per bundle. The code bundle
 * goes into one AssetBundleContext and every other bundle into a second one. GameBundles.Publish
 * then receives both contexts. Wav and Files only shape the bytes and entry names that those calls
 * take.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AssetBundles;
using UnityEngine;

// Writes the Electric game's content (tests/Electric) for the web stand-in (GameBundles): the code bundle with
// main.lua and one bundle per name the game loads from: "Config", "Music" (a silent 20 s WAV and the song's MIDI
// file), "MapRegenaration", "Player", "Neon" (the map's blank sprites) and "Scenes"; and the manifest bundle "ab".
static class ElectricGame
{
    /// <summary>
    /// Name also goes to Utility.GetAssetLocation and Publish, so it places the published files.
    /// The tests pass it with ID in the GameInfoVO for CheckResUpdate.
    /// </summary>
    public const string Name = "Electric";
    public const int ID = 3;

    /// <summary>
    /// Each name becomes one .png entry in the Neon bundle, and all of them share the same blank
    /// PNG bytes.
    /// </summary>
    static readonly string[] Sprites = { "neon_base_star", "neon_normal", "neon_start", "conner", "trash", "action",
        "jump_start", "jump_end", "small_center", "small_end", "small_start" };

    public static void Build(string root, byte[] song)
    {
        // Resolved against the current working directory, so Build only finds its sources when run
        // from the folder that holds Electric.
        string content = Path.GetFullPath("Electric");
        Func<string, byte[]> read = file => File.ReadAllBytes(Path.Combine(content, file));
        // Base location that each Bundle call extends with "/lua" for the code bundle or "/ab" for
        // the asset bundles.
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();
        // The Lua source is stored with a .bytes suffix under the game's luaout path.
        GameBundles.Bundle(code, server + "/lua", "electric_luaout", "LuaOut", Files("assets/braverix/minigames/electric/luaout/", "main.lua.bytes", read("main.lua")));
        GameBundles.Bundle(assets, server + "/ab", "config", "Config", Files("assets/electric/config/", "GameConfig.json", read("GameConfig.json"), "TracksConfig.json", read("TracksConfig.json")));
        // The song is whatever MIDI bytes the caller passes. Wav(20) gives 20 000 bytes of silent
        // samples.
        GameBundles.Bundle(assets, server + "/ab", "music", "Music", Files("assets/electric/music/", "club.wav", Wav(20), "club.mid.bytes", song));
        // SelectMany turns each prefab name into a name/bytes pair, so Files gets five entries
        // such as assets/electric/map/Map.prefab.
        GameBundles.Bundle(assets, server + "/ab", "mapregenaration", "MapRegenaration", Files("assets/electric/map/",
            new[] { "Map", "MapChild", "MapCorner", "MapJump", "Trash" }.SelectMany(p => new object[] { p + ".prefab", read(p + ".prefab") }).ToArray()));
        GameBundles.Bundle(assets, server + "/ab", "player", "Player", Files("assets/electric/role/", "Role.prefab", read("Role.prefab")));
        // A 1x1 texture encoded once, reused for every sprite.
        byte[] blank = new Texture2D(1, 1).EncodeToPNG();
        GameBundles.Bundle(assets, server + "/ab", "neon", "Neon", Files("assets/electric/neon/", Sprites.SelectMany(s => new object[] { s + ".png", blank }).ToArray()));
        // The scene entry is empty.
        GameBundles.Bundle(assets, server + "/ab", "scenes", "Scenes", Files("assets/electric/scenes/", "electric.unity", new byte[0]));
        // The folder is "", so the manifest entry keeps its bare name. Its JSON lists no bundles.
        GameBundles.Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", Files("",
            "AssetBundleManifest.asset", Encoding.UTF8.GetBytes("{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {}}}")));
        GameBundles.Publish(root, Name, code, assets);
    }

    // A silent mono 8-bit WAV at 1000 Hz.
    static byte[] Wav(int seconds)
    {
        // RIFF chunk size is 36 + data: "WAVE" (4) plus the fmt chunk (8 + 16) plus the data
        // header (8). For 20 s the data is 20 000 bytes, the RIFF size 20 036 and the whole file
        // 20 044 bytes.
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        int size = seconds * 1000;
        w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + size); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        // fmt fields: PCM (1), one channel, 1000 samples/s, 1000 bytes/s (1000 x 1 channel x 1
        // byte), block align 1, 8 bits per sample.
        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(1000); w.Write(1000); w.Write((short)1); w.Write((short)8);
        // For unsigned 8-bit PCM the value 128 is the midpoint, so every sample is silence.
        w.Write(Encoding.ASCII.GetBytes("data")); w.Write(size); w.Write(Enumerable.Repeat((byte)128, size).ToArray());
        return stream.ToArray();
    }

    // A folder's entries from (file name, bytes) pairs.
    static Dictionary<string, byte[]> Files(string folder, params object[] pairs)
    {
        // Pairs alternate name then bytes. An odd count throws at pairs[i + 1], and a value that
        // is not byte[] throws on the cast. A repeated name keeps the last bytes, because the
        // indexer overwrites.
        var entries = new Dictionary<string, byte[]>();
        for (int i = 0; i < pairs.Length; i += 2) entries[folder + pairs[i]] = (byte[])pairs[i + 1];
        return entries;
    }
}

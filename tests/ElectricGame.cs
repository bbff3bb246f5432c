using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using AssetBundles;
using UnityEngine;

// Writes the Electric game's content (tests/Electric) for the web stand-in, laid out by the project's own
// AssetBundles.Utility: the code bundle with main.lua and one bundle per name the game loads from: "Config", "Music"
// (a silent 20 s WAV and the song's MIDI file), "MapRegenaration", "Player", "Neon" (the map's blank sprites) and
// "Scenes"; and the manifest bundle "ab".
static class ElectricGame
{
    public const string Name = "Electric";
    public const int ID = 3;

    static readonly string[] Sprites = { "neon_base_star", "neon_normal", "neon_start", "conner", "trash", "action",
        "jump_start", "jump_end", "small_center", "small_end", "small_start" };

    public static void Build(string root, byte[] song)
    {
        string content = Path.GetFullPath("Electric");
        Func<string, byte[]> read = file => File.ReadAllBytes(Path.Combine(content, file));
        string server = Utility.GetAssetLocation(root, Name, true);
        var code = new AssetBundleContext();
        var assets = new AssetBundleContext();
        Bundle(code, server + "/lua", "electric_luaout", "LuaOut", "assets/braverix/minigames/electric/luaout/main.lua.bytes", read("main.lua"));
        Bundle(assets, server + "/ab", "config", "Config", "assets/electric/config/", "GameConfig.json", read("GameConfig.json"), "TracksConfig.json", read("TracksConfig.json"));
        Bundle(assets, server + "/ab", "music", "Music", "assets/electric/music/", "club.wav", Wav(20), "club.mid.bytes", song);
        Bundle(assets, server + "/ab", "mapregenaration", "MapRegenaration", "assets/electric/map/",
            new[] { "Map", "MapChild", "MapCorner", "MapJump", "Trash" }.SelectMany(p => new object[] { p + ".prefab", read(p + ".prefab") }).ToArray());
        Bundle(assets, server + "/ab", "player", "Player", "assets/electric/role/Role.prefab", read("Role.prefab"));
        byte[] blank = new Texture2D(1, 1).EncodeToPNG();
        Bundle(assets, server + "/ab", "neon", "Neon", "assets/electric/neon/", Sprites.SelectMany(s => new object[] { s + ".png", blank }).ToArray());
        Bundle(assets, server + "/ab", "scenes", "Scenes", "assets/electric/scenes/electric.unity", new byte[0]);
        Bundle(assets, server + "/ab", "ab", "AssetBundleManifest", "AssetBundleManifest.asset",
            Encoding.UTF8.GetBytes("{\"type\": \"AssetBundleManifest\", \"fields\": {\"bundles\": {}}}"));

        Directory.CreateDirectory(Utility.GetConfigPathLocation(root, Name, true));
        Utility.WriteBsonDataToFile(Utility.GetCodeContextFileFullPath(root, Name, true), code);
        Utility.WriteBsonDataToFile(Utility.GetAssetContextFileFullPath(root, Name, true), assets);
        Utility.WriteBsonDataToFile(Utility.GetVersionCodeFileFullPath(root, Name, true),
            new AssetBundleVersion { platform = Utility.GetPlatformName() });
    }

    // A silent mono 8-bit WAV at 1000 Hz.
    static byte[] Wav(int seconds)
    {
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        int size = seconds * 1000;
        w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + size); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(1000); w.Write(1000); w.Write((short)1); w.Write((short)8);
        w.Write(Encoding.ASCII.GetBytes("data")); w.Write(size); w.Write(Enumerable.Repeat((byte)128, size).ToArray());
        return stream.ToArray();
    }

    // Entries: one (path, bytes), or a folder and then (file name, bytes) pairs.
    static void Bundle(AssetBundleContext context, string folder, string bundleName, string assetName, string path, params object[] entries)
    {
        Directory.CreateDirectory(folder);
        string file = folder + "/" + bundleName;
        using (var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create))
        {
            if (entries.Length == 1) entries = new object[] { "", entries[0] };
            for (int i = 0; i < entries.Length; i += 2)
                using (Stream s = zip.CreateEntry(path + entries[i]).Open())
                    s.Write((byte[])entries[i + 1], 0, ((byte[])entries[i + 1]).Length);
        }
        context.assetBundleInfoList.Add(new AssetBundleInfo
        {
            assetBundleName = bundleName, assetName = assetName, path = bundleName, byteSize = new FileInfo(file).Length,
        });
    }
}

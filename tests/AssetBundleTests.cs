/*
 * Drives the bundle update and loading code end to end against a local WebServer that serves a
 * game TestGame.Build writes under a temporary root. The constructor gives each test a fresh
 * engine, persistent path and server, and Dispose tears all three down. Validate runs a manager's
 * Validation until its OnEnd callback fires, and the Watcher mediator records the AppFacade
 * notifications that the update and the scene load send. The tests then pump the engine with
 * EngineHost.RunUntil and check the downloaded files, the notification order, the bundle reference
 * counts and the Lua globals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AssetBundles;
using Utility = AssetBundles.Utility;
using BraveRix;
using BraveRix.Controller;
using LuaFramework;
using LuaInterface;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using PureMVC.Patterns.Observer;
using Servers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// Hot update and bundle loading against the web stand-in serving the test game.
public class AssetBundleTests : IDisposable
{
    // Main also registers a command for LuaStartGame and a macro of two sub-commands for LoadingProgress.
    const string MainLua = "heard = {}\nfunction Main(id, name, size) LuaFramework.LuaHelper.AddAudioManager(name .. id)\n" +
        "LuaFramework.LuaHelper.RegisterCommand('LuaStartGame', {Execute = function(self, n, t) heard.start = t.gameID .. ' ' .. t.gameName .. ' ' .. t.resUpdateBytes end}, true)\n" +
        "LuaFramework.LuaHelper.RegisterCommand('LoadingProgress', {InitializeMacroCommand = function() return {\n" +
        "{Execute = function(n, t) heard.order = (heard.order or '') .. '1' end}, {Execute = function(n, t) heard.order = heard.order .. '2' end}} end}, false) end\n" +
        "function createTable() return {} end\nfunction Heard() return heard end\n";

    /// <summary>
    /// A new directory for each test instance, so downloaded files never carry over between tests;
    /// Dispose deletes the whole tree.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "assets-" + Guid.NewGuid().ToString("N"));
    readonly WebServer web;

    public AssetBundleTests()
    {
        EngineHost.Reset();
        // Downloads land under this directory, and the assertions read them back through Local.
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        // The game is built before the server starts; a later Build call over the same directory
        // stands for a new version of the game.
        TestGame.Build(Path.Combine(root, "web"), MainLua);
        web = new WebServer(Path.Combine(root, "web"), Settings.WebPort);
    }

    public void Dispose()
    {
        // The server is stopped and the engine reset before the recursive delete, since either may
        // still be using files under root.
        web.Dispose();
        EngineHost.Reset();
        Directory.Delete(root, true);
    }

    string Local(string relative)
    {
        // Turns a path relative to the game's asset location, such as "ab/shared", into the full
        // path of the downloaded copy.
        return Utility.GetAssetLocation(Application.persistentDataPath, TestGame.Name, false) + "/" + relative;
    }

    // Runs a validation to its end and gives the size it announced for download (-1: none).
    static long Validate(AssetBundleManager manager, string url)
    {
        // -1 stays only when OnDownloadStart never fires, which is the case when everything local
        // is already current.
        long announced = -1;
        bool end = false;
        // Both callbacks are replaced on each call, so the same manager can be validated again
        // later in a test.
        manager.OnDownloadStart = size => announced = size;
        manager.OnEnd = () => end = true;
        manager.Validation(url, TestGame.Name);
        Assert.True(EngineHost.RunUntil(() => end, 3000, sleepMs: 2));
        return announced;
    }

    // Hears on AppFacade what the update and the scene load send.
    class Watcher : Mediator
    {
        /// <summary>
        /// Kept in arrival order; the first test clears it between its two runs.
        /// </summary>
        public readonly List<INotification> heard = new List<INotification>();
        public Watcher() : base("AssetBundleTests.Watcher") { }
        public override string[] ListNotificationInterests() { return new[] { "LoadingStageProgress", "LoadScene", "StartGame", "LuaStartGame" }; }
        public override void HandleNotification(INotification notification) { heard.Add(notification); }
        /// <summary>
        /// Gives the stage byte of every progress notification in the order it was received,
        /// duplicates included.
        /// </summary>
        public IEnumerable<byte> Stages() { return heard.Where(n => n.Name == "LoadingStageProgress").Select(n => ((LoadingStageProgressVO)n.Body).stage); }
    }

    [Fact]
    public void CheckResUpdateDownloadsLoadsTheSceneAndStartsLuaThenFindsNothingToDownload()
    {
        // The framework starts before the watcher is registered, so the watcher records only what
        // the CheckResUpdate notification sets off.
        new StartLuaFrameworkCommand().Execute(new Notification("StartUp"));
        var watcher = new Watcher();
        AppFacade.Instance.RegisterMediator(watcher);
        try
        {
            AppFacade.Instance.SendNotification("CheckResUpdate", new CheckResUpdateVO(web.Url, new GameInfoVO(7, TestGame.Name)));
            // Main adds an audio manager named name .. id, so with id 7 and name Demo this waits
            // for "Demo7", the sign that the download, the scene load and the Lua start have all
            // finished.
            Assert.True(EngineHost.RunUntil(() => LuaHelper.GetAudioManager("Demo7") != null, 3000, sleepMs: 2));
            // config/versioncode is also checked here, although it is left out of the size
            // Validate announces in the next test.
            foreach (string file in new[] { "lua/demo_luaout", "ab/shared", "ab/hero", "ab/scenes", "ab/ab", "config/versioncode" })
                Assert.True(File.Exists(Local(file)), file);
            // Distinct keeps the order of first appearance, so this also checks that stage 0 came
            // before 1 and 1 before 2.
            Assert.Equal(new byte[] { 0, 1, 2 }, watcher.Stages().Distinct());
            Assert.Equal(1f, watcher.heard.Where(n => n.Name == "LoadingStageProgress").Select(n => ((LoadingStageProgressVO)n.Body).progress).Last());
            // The scene load is announced before the game start, and both come before any
            // LuaStartGame.
            Assert.Equal(new[] { "LoadScene", "StartGame" }, watcher.heard.Where(n => n.Name != "LoadingStageProgress").Select(n => n.Name).Take(2));
            Assert.Equal(TestGame.Name, watcher.heard.Single(n => n.Name == "StartGame").Body);
            Assert.Equal(TestGame.Name, SceneManager.GetActiveScene().name);

            // Back to the first scene, the code bundle released, as QuitGame does.
            watcher.heard.Clear();
            // LuaHelper.GetLuaManager().RemoveLuaBundle(TestGame.Name);
            LuaHelper.GetLuaManager().RemoveLuaBundle(TestGame.Name);
            SceneManager.LoadScene("Main");
            // The second check finds the local files current, so the assertions below look for the
            // absence of stage 1 and for Lua starting from the scene load alone.
            AppFacade.Instance.SendNotification("CheckResUpdate", new CheckResUpdateVO(web.Url, new GameInfoVO(7, TestGame.Name)));
            Assert.True(EngineHost.RunUntil(() => watcher.heard.Any(n => n.Name == "LuaStartGame"), 3000, sleepMs: 2));
            Assert.DoesNotContain((byte)1, watcher.Stages());
            Assert.Equal(TestGame.Name, SceneManager.GetActiveScene().name);
            // Heard returns the global table that the commands registered by MainLua write into.
            LuaTable heard = LuaHelper.GetLuaManager().GetFunction("Heard").Invoke<LuaTable>();
            // The LuaStartGame command joins gameID, gameName and resUpdateBytes with spaces, so
            // this expects "7 Demo " followed by the byte count carried in the last LoadScene
            // body.
            Assert.Equal("7 Demo " + ((LoadingStageProgressVO)watcher.heard.Last(n => n.Name == "LoadScene").Body).resUpdateBytes, heard["start"]);
            // Each LoadingProgress sent runs the macro's two sub-commands, which append '1' and
            // then '2'. Any number of sends therefore gives "12" repeated, and a wrong order or a
            // lone sub-command fails the pattern.
            Assert.Matches("^(12)+$", (string)heard["order"]);
        }
        finally
        {
            // AppFacade.Instance outlives this test object, so the watcher and the two commands
            // Lua registered are removed even when an assertion fails.
            AppFacade.Instance.RemoveMediator(watcher.MediatorName);
            AppFacade.Instance.RemoveCommand("LuaStartGame");
            AppFacade.Instance.RemoveCommand("LoadingProgress");
        }
    }

    [Fact]
    public void UpdateDownloadsTheGameThenNothingThenOnlyWhatChanged()
    {
        var manager = new GameObject("ResourceManager(Demo)").AddComponent<AssetBundleManager>();
        // With a fresh persistent path, no first package exists yet.
        Assert.False(AssetBundleValidationOperation.CheckFirstPackage(TestGame.Name));

        long all = Validate(manager, web.Url);
        foreach (string file in new[] { "lua/demo_luaout", "ab/shared", "ab/hero", "ab/scenes", "ab/ab" })
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "web/demo/u_2018_2_9/android", file)), File.ReadAllBytes(Local(file)));
        // The announced size equals the total of every served file outside the config directory,
        // so config files are downloaded without being counted.
        Assert.Equal(new DirectoryInfo(Path.Combine(root, "web/demo/u_2018_2_9/android")).GetFiles("*", SearchOption.AllDirectories)
            .Where(f => f.Directory.Name != "config").Sum(f => f.Length), all);
        Assert.True(AssetBundleValidationOperation.CheckFirstPackage(TestGame.Name));

        // A second run with nothing changed announces nothing.
        Assert.Equal(-1, Validate(manager, web.Url));

        // The rebuild changes only the shared bundle's greeting, so the size announced next is
        // exactly the length of ab/shared.
        TestGame.Build(Path.Combine(root, "web"), MainLua, "hello again");
        Assert.Equal(new FileInfo(Path.Combine(root, "web/demo/u_2018_2_9/android/ab/shared")).Length, Validate(manager, web.Url));
        Assert.Equal("hello again", manager.LoadMainAssetSync<TextAsset>("Shared", "greeting").text);
    }

    [Fact]
    public void BundlesLoadAsyncAndSyncWithCountsAndDependencies()
    {
        var manager = new GameObject("ResourceManager(Demo)").AddComponent<AssetBundleManager>();
        Validate(manager, web.Url);
        string error;

        Object hero = null, greeting = null;
        manager.LoadObjectAsync("Hero", false, o => hero = o);
        Assert.True(EngineHost.RunUntil(() => hero != null));
        Assert.Equal("hero", hero.name);
        // A second load that releases its bundles when done, and a sync one, leave the first load's bundles held.
        Object again = null;
        manager.LoadObjectAsync("Hero", true, o => again = o);
        Assert.True(EngineHost.RunUntil(() => again != null));
        Assert.Equal("hero", manager.LoadMainAssetSync<GameObject>("Hero").name);
        // Only the first async load still holds hero, and shared holds one reference as hero's
        // dependency.
        Assert.Equal(1, manager.GetLoadedAssetBundle("hero", out error).m_ReferencedCount);
        Assert.Equal(1, manager.GetLoadedAssetBundle("shared", out error).m_ReferencedCount);

        manager.LoadObjectAsync("Shared", "greeting", false, o => greeting = o);
        Assert.True(EngineHost.RunUntil(() => greeting != null));
        Assert.Equal("hello", ((TextAsset)greeting).text);
        // Loading from shared directly adds a second reference on top of the dependency one.
        Assert.Equal(2, manager.GetLoadedAssetBundle("shared", out error).m_ReferencedCount);

        // A sync load of a bundle held by an async one uses it.
        Assert.Equal("hello", manager.LoadMainAssetSync<TextAsset>("Shared", "greeting").text);
        // A sync load of a bundle that is already loaded adds no reference.
        Assert.Equal(2, manager.GetLoadedAssetBundle("shared", out error).m_ReferencedCount);

        // Unloading hero also drops its dependency reference, taking shared from 2 to 1.
        manager.UnloadAssetMainAssetBundle("Hero");
        Assert.Null(manager.GetLoadedAssetBundle("hero", out error));
        Assert.Equal(1, manager.GetLoadedAssetBundle("shared", out error).m_ReferencedCount);
        manager.UnloadAssetMainAssetBundle("Shared");
        Assert.Null(manager.GetLoadedAssetBundle("shared", out error));

        // A sync load with nothing held loads and then releases both bundles, so neither stays
        // loaded afterwards.
        Assert.Equal("hero", manager.LoadMainAssetSync<GameObject>("Hero").name);
        Assert.Null(manager.GetLoadedAssetBundle("hero", out error));
        Assert.Null(manager.GetLoadedAssetBundle("shared", out error));
    }

    [Fact]
    public void ABrokenLocalBundleIsDownloadedAgain()
    {
        var manager = new GameObject("ResourceManager(Demo)").AddComponent<AssetBundleManager>();
        Validate(manager, web.Url);
        // Text in place of the bundle data cannot load as a bundle, and hero depends on shared.
        File.WriteAllText(Local("ab/shared"), "broken");

        Object hero = null;
        manager.LoadObjectAsync("Hero", false, o => hero = o);
        // Hero still loads, so the broken dependency is fetched again rather than failing the
        // load.
        Assert.True(EngineHost.RunUntil(() => hero != null, 300, sleepMs: 2));
        byte[] served = File.ReadAllBytes(Path.Combine(root, "web/demo/u_2018_2_9/android/ab/shared"));
        // The repair writes the file on a worker thread. A plain read (File.ReadAllBytes shares no writing) made that
        // write fail with a sharing violation when it came first, so the file is read letting the writer in.
        Func<bool> repaired = () =>
        {
            using (var file = new FileStream(Local("ab/shared"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var read = new MemoryStream())
            {
                file.CopyTo(read);
                return read.ToArray().SequenceEqual(served);
            }
        };
        Assert.True(EngineHost.RunUntil(repaired, 300, sleepMs: 2));
        string error;
        // After the repair, only the hero load holds shared.
        Assert.Equal(1, manager.GetLoadedAssetBundle("shared", out error).m_ReferencedCount);
    }

    [Fact]
    public void ResourceManagerFetchesATextATextureAndAClipThroughItsDiskCache()
    {
        // These files sit at the game's folder in the server root, outside the versioned bundle
        // path.
        string served = Path.Combine(root, "web", TestGame.Name);
        Directory.CreateDirectory(served);
        File.WriteAllText(served + "/notice.txt", "welcome");
        File.WriteAllBytes(served + "/banner.png", new Texture2D(3, 2).EncodeToPNG());
        // A WAV of 250 samples at 1000 Hz (mono, 16 bit).
        var wav = new BinaryWriter(File.Create(served + "/voice.wav"));
        wav.Write("RIFF0000WAVEfmt ".ToCharArray()); wav.Write(16); wav.Write(65537); wav.Write(1000); wav.Write(2000); wav.Write(1048578);
        // 500 data bytes at 2 bytes per sample make 250 samples; at 1000 Hz that lasts 250 / 1000
        // = 0.25 s, the length asserted below.
        wav.Write("data".ToCharArray()); wav.Write(500); wav.Write(new byte[500]);
        wav.Close();
        for (int run = 0; run < 2; run++)
        {
            // The second time the files are gone from the server: a new manager reads the cached copies.
            var manager = new GameObject("ResourceManager(Demo)").AddComponent<ResourceManager>();
            // ResourceManager is passed where Validate expects an AssetBundleManager, so it gets
            // the same validation run.
            Validate(manager, web.Url);
            TextAsset text = null;
            Texture texture = null;
            AudioClip clip = null;
            manager.LoadTextAssetResource("notice.txt", t => text = t);
            manager.LoadTextureResource("banner.png", t => texture = t);
            manager.LoadAudioClipResource("voice.wav", c => clip = c);
            // A file the server doesn't have ends, after its retries, with a null.
            bool missed = false;
            // missed turns true only when the callback receives null.
            manager.LoadTextAssetResource("missing.txt", t => missed = t == null);
            Assert.True(EngineHost.RunUntil(() => text != null && texture != null && clip != null && missed, 300, sleepMs: 2));
            Assert.Equal("welcome", text.text);
            Assert.Equal(3, texture.width);
            Assert.Equal(0.25f, clip.length);
            // The cache copy can be written after the callback fires, so the test waits for it
            // before the server files are deleted.
            Assert.True(EngineHost.RunUntil(() => manager.CheckResourceLocalCache("voice.wav"), 300, sleepMs: 2));
            // Only after the first run; the second run then shows that a new manager gets every
            // asset from the disk cache.
            if (run == 0) Directory.Delete(served, true);
        }
    }
}

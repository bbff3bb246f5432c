/*
 * Boots the Lua framework on a test game whose code bundle is built from Lua/Main.lua, then checks
 * what that Lua code reaches: Main's callbacks, the bindings, the plugin wrappers, GameObject
 * messages, head photo caching and audio. The constructor resets the engine, builds and serves the
 * game, and installs a fresh Managers on LuaHelper. UpdateGame downloads the game through a
 * ResourceManager, and Boot then registers the game's Lua path and bundle and runs StartLua, after
 * which Lua functions such as CheckBindings, CheckPlugins and Attach can be called. The head photo
 * test and the audio test use the managers without starting Lua.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BraveRix;
using DG.Tweening;
using HedgehogTeam.EasyTouch;
using LuaFramework;
using LuaInterface;
using Servers;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

// The Lua framework as StartLuaFrameworkCommand, CheckResUpdateCommand and LoadSceneCommand start it, on the test
// game whose code bundle holds Lua/Main.lua.
public class LuaFrameworkTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "lua-" + Guid.NewGuid().ToString("N"));
    readonly WebServer web;

    public LuaFrameworkTests()
    {
        EngineHost.Reset();
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        // Main.lua is read relative to the working directory.
        TestGame.Build(Path.Combine(root, "web"), File.ReadAllText(Path.Combine("Lua", "Main.lua")));
        web = new WebServer(Path.Combine(root, "web"), Settings.WebPort);
        // Each test gets its own managers, so none are reused from an earlier test.
        LuaHelper.Managers = new Managers();
    }

    public void Dispose()
    {
        web.Dispose();
        EngineHost.Reset();
        Directory.Delete(root, true);
    }

    void UpdateGame()
    {
        ResourceManager rm = LuaHelper.AddResourceManager(TestGame.Name);
        bool updated = false;
        // OnEnd is set before Validation starts, so the end cannot go unobserved.
        rm.OnEnd = () => updated = true;
        rm.Validation(web.Url, TestGame.Name);
        Assert.True(EngineHost.RunUntil(() => updated, 3000, sleepMs: 2));
    }

    LuaManager Boot()
    {
        UpdateGame();
        bool started = false;
        LuaManager lua = LuaHelper.GetLuaManager();
        lua.AddLuaPath(TestGame.Name);
        lua.AddLuaBundle(TestGame.Name);
        // started is set from the callback's ok, so a false start leaves it false and the wait
        // below fails.
        lua.StartLua(1, TestGame.Name, 1024, ok => started = ok);
        Assert.True(EngineHost.RunUntil(() => started, 600, sleepMs: 2));
        return lua;
    }

    [Fact]
    public void MainRunsAndCallsBackAndALuaFunctionIsCalledAsADelegate()
    {
        LuaManager lua = Boot();
        Assert.NotNull(LuaHelper.GetAudioManager(TestGame.Name));
        Assert.NotNull(lua.CreateLuaTable());

        LuaNetServices net = LuaHelper.GetNetworkManager().GetNetServicesInstance(TestGame.Name);
        // The assertion that follows shows Lua's packet handler removing the audio manager whose
        // name came in the packet body.
        net.OnLuaDispatchPacket(new LuaNetCmdPack { msgID = 1, msgPack = new LuaByteBuffer(Encoding.UTF8.GetBytes(TestGame.Name)) });
        Assert.Null(LuaHelper.GetAudioManager(TestGame.Name));
    }

    [Fact]
    public void BindingsReachBaseClassMembersTurnErrorsIntoMessagesAndScriptsAreFoundOnTheGamePath()
    {
        LuaManager lua = Boot();
        LuaTable result = lua.GetFunction("CheckBindings").Invoke<string, LuaTable>(TestGame.Name);
        Assert.Equal(TestGame.Name, result["name"]);
        Assert.Equal(true, result["same"]);
        // Calling with a wrong self gives a message that names the expected type instead of
        // crashing.
        Assert.Contains("AssetBundles.AssetBundleValidationOperation expected", (string)result["wrongSelf"]);
        // A .NET exception thrown inside a binding reaches Lua as its message text.
        Assert.Contains(new ArgumentNullException("key").Message, (string)result["thrown"]);
        Assert.Contains("no such script", Assert.Throws<LuaException>(() => lua.GetFunction("Fail").Call("no such script")).Message);

        string dir = AssetBundles.Utility.GetGameCodePathLocation(Application.persistentDataPath, TestGame.Name, false);
        Directory.CreateDirectory(dir + "/ui");
        File.WriteAllText(dir + "/ui/panel.lua.bytes", "");
        // "UI/Panel" finds ui/panel.lua.bytes under the game code path, so the lookup matches a
        // lowercase name with the .bytes suffix and returns the path without it.
        Assert.Equal(dir + "/ui/panel.lua", LuaFileUtils.Instance.FindFile("UI/Panel"));
        lua.RemoveLuaPath(TestGame.Name);
        // Once the game path is removed, the same lookup finds nothing.
        Assert.Null(LuaFileUtils.Instance.FindFile("UI/Panel"));
    }

    [Fact]
    public void LuaCallsIntoTheAssetHeadInputSpriteAndListBindings()
    {
        LuaManager lua = Boot();
        File.WriteAllBytes(Path.Combine(root, "web", "head.png"), new Texture2D(2, 2).EncodeToPNG());
        // An EasyTouch object has to exist for the simulated touches below to be seen.
        new GameObject("EasyTouch").AddComponent<EasyTouch>();
        var sprite = new GameObject("Sprite").AddComponent<tk2dBaseSprite>();
        sprite.Collection = sprite.gameObject.AddComponent<tk2dSpriteCollectionData>();
        sprite.Collection.spriteDefinitions = new[] { new tk2dSpriteDefinition { name = "gem" }, new tk2dSpriteDefinition { name = "coin" } };
        var wrap = new GameObject("Wrap").AddComponent<UIWrapContent>();
        foreach (string name in new[] { "b", "a" }) new GameObject(name).transform.SetParent(wrap.transform);
        // One step runs the new components' start-up before Lua receives them.
        EngineHost.Step();
        LuaTable r = (LuaTable)lua.GetFunction("CheckPlugins").Invoke(null, new object[] { TestGame.Name, web.Url + "/head.png",
            sprite, new GameObject("Item").AddComponent<tk2dUIItem>(), wrap, new GameObject("List").AddComponent<SuperScrollListWrapper>(), new GameObject("Row") }, typeof(LuaTable));
        // A press, a step and a release at one point together make a tap.
        EngineHost.Touch(new Vector2(100, 100), TouchPhase.Began);
        EngineHost.Step();
        EngineHost.Touch(new Vector2(100, 100), TouchPhase.Ended);
        Assert.True(EngineHost.RunUntil(() => r["greeting"] != null && r["hero"] != null && r["photo"] != null && r["tapped"] != null, 3000, sleepMs: 2));
        Assert.Equal("hello", ((TextAsset)r["greeting"]).text);
        // Lua numbers come back as doubles, so the expected values are 1.0 and 3.0 rather than
        // ints, which Assert.Equal would not match.
        Assert.Equal(new object[] { true, true, true, true, 1.0, true, "01", 3.0, ShadowCastingMode.TwoSided, AxisConstraint.Y },
            new[] { "done", "hero", "photo", "spriteFound", "spriteId", "clicked", "wrapped", "rows", "shadow", "axis" }.Select(k => r[k]));
    }

    [Fact]
    public void ALuaTableIsDrivenByTheMessagesOfItsGameObject()
    {
        LuaManager lua = Boot();
        var go = new GameObject("Lua");
        // Attach returns a table that records the name of each message the object receives.
        LuaTable events = lua.GetFunction("Attach").Invoke<GameObject, LuaTable>(go);
        // The step delivers Start; the two SetActive calls then add OnDisable and OnEnable in that
        // order.
        EngineHost.Step();
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal(new object[] { "Awake", "Start", "OnDisable", "OnEnable" }, events.ToArray());
    }

    [Fact]
    public void AHeadPhotoIsDownloadedOnceThenServedFromTheCache()
    {
        File.WriteAllBytes(Path.Combine(root, "web", "head.png"), new Texture2D(2, 2).EncodeToPNG());
        HeadManager heads = LuaHelper.GetHeadManager();
        Texture first = null, second = null;
        bool? missingOk = null;
        heads.Download(web.Url + "/head.png", (ok, texture) => first = texture);
        // missingOk turns true if the missing file reports success or yields any texture.
        heads.Download(web.Url + "/none.png", (ok, texture) => missingOk = ok || texture != null);
        Assert.True(EngineHost.RunUntil(() => first != null && missingOk.HasValue, 3000, sleepMs: 2));
        Assert.False(missingOk.Value);
        heads.Download(web.Url + "/head.png", (ok, texture) => second = texture);
        // No wait comes before this check, so a cached photo is handed back during the Download
        // call itself, as the same Texture object.
        Assert.Same(first, second);
    }

    [Fact]
    public void MusicAndSoundsFromTheGameBundlePlayFadeOutStopByIdOnARecycledSourceAndTheSwitchIsKept()
    {
        UpdateGame();
        AudioManager audio = LuaHelper.AddAudioManager(TestGame.Name);
        audio.PlayMusic("Sounds", "bgm");
        AudioSource source = null;
        Assert.True(EngineHost.RunUntil(() => (source = audio.GetComponentInChildren<AudioSource>()) != null && source.isPlaying, 3000, sleepMs: 2));
        Assert.Equal("bgm", source.clip.name);

        audio.FadeOut(audio.GetMusicID(), 0.2f, 0.5f);
        EngineHost.RunUntil(() => false, 20);
        // After 20 steps the volume has settled on the fade's first value.
        Assert.Equal(0.2f, source.volume, 4);

        audio.SetAudioLoadingMode(false);
        // In sync mode PlaySound returns an id that already names the sound's child object.
        AudioSource ding = audio.transform.Find(audio.PlaySound("Sounds", "ding").ToString()).GetComponent<AudioSource>();
        Assert.Equal("ding", ding.clip.name);
        audio.StopAll();
        // These steps give Update time to recycle the stopped sources.
        EngineHost.RunUntil(() => false, 40);
        // An async sound takes a recycled source, which answers to the id the sound was given.
        audio.SetAudioLoadingMode(true);
        int click = audio.PlaySound("Sounds", "click");
        Assert.True(EngineHost.RunUntil(() => source.isPlaying || ding.isPlaying, 600, sleepMs: 2));
        // Stop by id reaches whichever recycled source took the sound.
        audio.Stop(click);
        Assert.False(source.isPlaying || ding.isPlaying);

        // Music whose source Update recycles while the next music loads plays that music on another source. A
        // stopped sound shows when Update recycles: the next pass comes 31 frames later.
        LuaHelper.RemoveAudioManager(TestGame.Name);
        audio = LuaHelper.AddAudioManager(TestGame.Name);
        audio.SetAudioLoadingMode(false);
        audio.PlayMusic("Sounds", "bgm");
        // This sound is played only so that its deactivation shows when a recycle pass runs.
        int marker = audio.PlaySound("Sounds", "bgm");
        GameObject markerObject = audio.transform.Find(marker.ToString()).gameObject;
        audio.Stop(marker);
        Assert.True(EngineHost.RunUntil(() => !markerObject.activeSelf, 40));
        EngineHost.RunUntil(() => false, 30);
        audio.Stop(audio.GetMusicID());
        audio.SetAudioLoadingMode(true);
        audio.PlayMusic("Sounds", "ding");
        Assert.True(EngineHost.RunUntil(() => audio.GetComponentsInChildren<AudioSource>().Any(s => s.isPlaying && s.clip.name == "ding"), 300, sleepMs: 2));

        audio.SetMusicSwitchState(false);
        // The music switch is kept apart from any one manager: a new manager under another name
        // reads the false set here.
        Assert.False(LuaHelper.AddAudioManager("Other").GetMusicSwitchState());
    }
}

/*
 * Starts the app as the Player does, by adding AppMain to a new GameObject, then drives the
 * PureMVC AppFacade with notifications and checks the UI, Lua manager, screen and quality settings
 * they change. The constructor serves a profile from a temp root over loopback, readies the SDK,
 * creates AppMain and registers Listener, a mediator that records every "Update" and
 * "LoadingProgress" notification for the tests to inspect. Dispose tears down AppMain before the
 * web server and engine host, then deletes the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BraveRix;
using LuaFramework;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using Servers;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The start (jobs 1-3, 5, 7): AppMain on its object as the Player creates it, then the app commands that run
// without a game server.
public class StartTests : IDisposable
{
    readonly string root = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
    readonly WebServer web;
    /// <summary>
    /// Registered only after AppMain exists, so the facade is up when it is added.
    /// </summary>
    readonly Listener listener = new Listener();

    class Listener : Mediator
    {
        /// <summary>
        /// Kept in arrival order; tests filter it by notification name.
        /// </summary>
        public readonly List<INotification> heard = new List<INotification>();
        public Listener() : base("StartTests.Listener") { }
        /// <summary>
        /// Only these two names reach HandleNotification.
        /// </summary>
        public override string[] ListNotificationInterests() { return new[] { "Update", "LoadingProgress" }; }
        public override void HandleNotification(INotification notification) { heard.Add(notification); }
    }

    public StartTests()
    {
        EngineHost.Reset();
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        // The profile server holds the hidden webserver.json (an opaque body here: nothing decodes it).
        Directory.CreateDirectory(Path.Combine(root, "fishhall/lightgame/n1"));
        File.WriteAllBytes(Path.Combine(root, "fishhall/lightgame/n1/webserver.json"), Guid.NewGuid().ToByteArray());
        // Serves the root itself, so the profile is at /fishhall/lightgame/n1/webserver.json.
        web = new WebServer(root, Settings.WebPort);
        Settings.Hosts["dl.gamecdn.example"] = "127.0.0.1:" + Settings.WebPort;
        FreshStart.Sdk();
        new GameObject("AppMain").AddComponent<AppMain>();
        AppFacade.Instance.RegisterMediator(listener);
    }

    public void Dispose()
    {
        // AppMain goes first, before the server and engine host it ran against are torn down.
        AppMain.Dispose();
        web.Dispose();
        EngineHost.Reset();
        Directory.Delete(root, true);
    }

    /// <summary>
    /// Looked up on each use, because the panel is destroyed after loading ends and Find then
    /// returns null.
    /// </summary>
    static GameObject LoadingPanel { get { return GameObject.Find("UI Root/LoadingPanel(Clone)"); } }

    [Fact]
    public void AppMainBootsTheUILuaAndTheSdkWhileFramesSendUpdate()
    {
        var lua = GameObject.Find("Managers").GetComponent<LuaManager>();
        // isInitCompleted is private, so reflection reads it.
        FieldInfo ready = typeof(LuaManager).GetField("isInitCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
        UITexture icon = LoadingPanel.transform.Find("AppIcon").GetComponent<UITexture>();
        // Waits up to 600 frames, 2 ms apart, for Lua to finish starting, the app icon to load and
        // the profile decode to fail.
        Assert.True(EngineHost.RunUntil(() => (bool)ready.GetValue(lua) && icon.mainTexture != null
            && EngineHost.Log.Any(l => l.Contains("Decode Error")), 600, sleepMs: 2));

        Assert.NotNull(GameObject.Find("UI Root/Camera").GetComponent<UICamera>());
        Assert.True(LoadingPanel.activeSelf);
        Assert.NotNull(AppFacade.Instance.RetrieveMediator("LoadingMediator"));
        Assert.NotNull(lua.GetComponent<HeadManager>());
        Assert.NotNull(lua.GetComponent<NetworkManager>());
        Assert.Equal(BraveRix.Constants.GameFrameRate, Application.targetFrameRate);
        // Every frame sends "Update" with its time in seconds, from GlobalTimer's milliseconds.
        List<float> updates = listener.heard.Where(n => n.Name == "Update").Select(n => (float)n.Body).ToList();
        Assert.True(updates.Count >= 2);
        // A frame of about 33 ms gives a body near 0.033, so the milliseconds are divided by 1000.
        Assert.InRange(updates.Last(), 0.03f, 0.04f);
    }

    [Fact]
    public void StageProgressMovesTheLoadingBarAndLoadingFinishedRemovesThePanelAfterItsDelay()
    {
        UISprite bar = LoadingPanel.transform.Find("ProgressBar").GetComponent<UISprite>();
        var game = new GameInfoVO(7, "Demo");
        // Half of a 10 MB update: the update band reaches 10 MB * 1.1444092e-8 = 0.12.
        AppFacade.Instance.SendNotification("LoadingStageProgress", new LoadingStageProgressVO(game, (byte)LoadingStage.StageResUpdate, 0.5f, 10 << 20));
        // Stage progress 0.5 of the 0.12 band gives a fill of 0.06.
        Assert.Equal(0.06f, bar.fillAmount, 3);
        AppFacade.Instance.SendNotification("LoadingStageProgress", new LoadingStageProgressVO(game, (byte)LoadingStage.StageFinished, 0f, 0));
        Assert.Equal(1f, bar.fillAmount);
        // A body that is not a progress record is ignored, so only two LoadingProgress
        // notifications went out.
        AppFacade.Instance.SendNotification("LoadingStageProgress", "not a stage");
        Assert.Equal(2, listener.heard.Count(n => n.Name == "LoadingProgress"));

        AppFacade.Instance.SendNotification("LoadingFinished", "Demo");
        // 55 frames falls inside the panel's removal delay, so its mediator is still registered.
        EngineHost.RunUntil(() => false, 55);
        Assert.NotNull(AppFacade.Instance.RetrieveMediator("LoadingMediator"));
        // Within 10 more frames the panel is destroyed and its mediator removed.
        Assert.True(EngineHost.RunUntil(() => LoadingPanel == null, 10));
        Assert.Null(AppFacade.Instance.RetrieveMediator("LoadingMediator"));
    }

    [Fact]
    public void ScreenFrameRateQualityQuitGameAndQuitAppCommands()
    {
        UIRoot uiRoot = GameObject.Find("UI Root").GetComponent<UIRoot>();
        // Landscape sets a manual height of 720 on UI Root; portrait, after QuitGame, sets 1280.
        AppFacade.Instance.SendNotification("SwitchScreen", true);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.Equal(720, uiRoot.manualHeight);

        // 120 is clamped down to 60, and 10.0 is raised to 30.
        AppFacade.Instance.SendNotification("ModifyFrameRate", 120);
        Assert.Equal(60, Application.targetFrameRate);
        AppFacade.Instance.SendNotification("ModifyFrameRate", 10.0);
        Assert.Equal(30, Application.targetFrameRate);

        // The level may come as a name, an enum or a number: "High" gives 3, Simple gives 2 and
        // -4.0 clamps to 0.
        AppFacade.Instance.SendNotification("ModifyQualityLevel", "High");
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        AppFacade.Instance.SendNotification("ModifyQualityLevel", QualityLevel.Simple);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        AppFacade.Instance.SendNotification("ModifyQualityLevel", -4.0);
        Assert.Equal(0, QualitySettings.GetQualityLevel());

        // A started game goes: its facade and mediators are removed, the screen turns back to portrait and the
        // lobby scene loads. The game's scene has its main camera.
        SceneManager.LoadScene("Fishing3D");
        EngineHost.Step();
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        GameFacades.CreateGameFacade("Fishing3D");
        Assert.NotNull(AppFacade.Instance.RetrieveMediator("SceneFishMediator"));
        AppFacade.Instance.SendNotification("QuitGame", "Fishing3D");
        Assert.Null(GameFacades.RetrieveGameFacade("Fishing3D"));
        Assert.Null(AppFacade.Instance.RetrieveMediator("SceneFishMediator"));
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Assert.Equal(1280, uiRoot.manualHeight);
        // The lobby scene loads asynchronously, so up to 5 frames are allowed.
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "Main", 5));

        Assert.False(EngineHost.QuitRequested);
        AppFacade.Instance.SendNotification("QuitApp");
        // QuitApp asks the engine host to quit, seen here as QuitRequested.
        Assert.True(EngineHost.QuitRequested);
    }
}

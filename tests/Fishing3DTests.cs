/*
 * Drives the Fishing3D game end to end. StartGame resets the engine, builds and serves the
 * content, and starts a FishServer that a test may configure first. It then initialises the app,
 * requests the download, waits for the game facade, builds the scene objects and waits for
 * GameInitFinished. Recorder, registered on the app facade before the download, keeps the game's
 * notifications for the assertions. xUnit makes a new instance per test and calls Dispose after
 * it, so each test has its own folder, servers and recorder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveRix;
using BraveRix.Fishing3D;
using BraveRix.Fishing3D.View;
using CustomOperationMsgProtocol;
using FishNetMsgProtocol;
using HedgehogTeam.EasyTouch;
using LuaFramework;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using Servers;
using UnityEngine;
using Xunit;
using Utility = BraveRix.Utility;

// The Fishing3D game as the app starts it (CheckResUpdate -> LoadScene -> StartGame and Lua's Main) against the game
// server stand-in, with the scene objects the game looks up built as the fixture. The server lets out one group
// (three fish of type 0 and one of type 1, rates 2 and 5) on path 0 when the player is in the game.
public class Fishing3DTests : IDisposable
{
    /// <summary>
    /// A unique temp folder per test instance, holding the persistent data and the served web
    /// content. Dispose deletes it.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "fishing3d-" + Guid.NewGuid().ToString("N"));
    readonly Recorder recorder = new Recorder();
    /// <summary>
    /// Both stay null until StartGame sets them; Dispose checks for null so it still cleans up
    /// after an early failure.
    /// </summary>
    WebServer web;
    FishServer server;

    // Notes the game's notifications on the app facade.
    class Recorder : Mediator
    {
        /// <summary>
        /// Kept in the order the facade delivers them.
        /// </summary>
        public readonly List<INotification> heard = new List<INotification>();
        public Recorder() : base("Fishing3DTests") { }
        /// <summary>
        /// Only these four notifications reach HandleNotification.
        /// </summary>
        public override string[] ListNotificationInterests()
        {
            return new[] { "Fishing3D.GameInitFinished", "Fishing3D.CatchedFish", "Fishing3D.UseSkill", "Fishing3D.UpdateSelfQuitSceneInfo" };
        }
        public override void HandleNotification(INotification notification) { heard.Add(notification); }
        /// <summary>
        /// Filters lazily, so each enumeration sees what has been heard by then; a count must be
        /// taken with Count() to freeze it.
        /// </summary>
        public IEnumerable<object> Bodies(string name) { return heard.Where(n => n.Name == name).Select(n => n.Body); }
    }

    void StartGame(Action<FishServer> configure = null)
    {
        EngineHost.Reset();
        Settings.PersistentDataPath = Path.Combine(root, "persistent");
        Fishing3DGame.Build(Path.Combine(root, "web"));
        web = new WebServer(Path.Combine(root, "web"), Settings.WebPort);
        // Defaults (no spawn delay, GroupPaths { 1 }) that the configure callback can override,
        // since it runs before Start.
        server = new FishServer(Settings.FishPort) { SpawnMilliseconds = 0, GroupPaths = new[] { 1 } };
        if (configure != null) configure(server);
        server.Start();

        FreshStart.Sdk();
        AppMain.Initialize();
        // Registered before CheckResUpdate so no notification of the game's start is missed.
        AppFacade.Instance.RegisterMediator(recorder);
        AppFacade.Instance.SendNotification("CheckResUpdate", new CheckResUpdateVO(web.Url, new GameInfoVO(Fishing3DGame.ID, Fishing3DGame.Name)));
        // Up to 6000 frames for the download and scene load before the facade appears.
        Wait(() => GameFacades.RetrieveGameFacade(Fishing3DGame.Name) != null, 6000);
        BuildScene();
        Wait(() => recorder.Bodies("Fishing3D.GameInitFinished").Any(), 6000);
    }

    public void Dispose()
    {
        GameFacades.DisposeGameFacade(Fishing3DGame.Name);
        EasyTouch.ForceClearEvents();
        AppMain.Dispose();
        // The null checks cover a test that failed before StartGame created the servers.
        if (server != null) server.Dispose();
        if (web != null) web.Dispose();
        EngineHost.Reset();
        // The folder exists only if Build ran.
        if (Directory.Exists(root)) Directory.Delete(root, true);
    }

    // The objects of the game's scene: its camera (the design's 20 degree view), the bullet borders at the screen's
    // edges on the fish layer, the background, EasyTouch and the sponsor flag.
    static void BuildScene()
    {
        // A 20 degree field of view; the borders below are placed for this view.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().fieldOfView = 20;
        var border = new GameObject("BulletCollisionBorder");
        // All four borders stand at z 40, the depth the path test finds the fish at. Top and
        // bottom sit at y ±8 and are 40 wide, left and right at x ±13.5 and 20 tall.
        Border(border, "Top", new Vector3(0, 8, 40), new Vector3(40, 2, 1));
        Border(border, "Bottom", new Vector3(0, -8, 40), new Vector3(40, 2, 1));
        Border(border, "Left", new Vector3(-13.5f, 0, 40), new Vector3(2, 20, 1));
        Border(border, "Right", new Vector3(13.5f, 0, 40), new Vector3(2, 20, 1));
        new GameObject("SceneBackground");
        new GameObject("Easytouch").AddComponent<EasyTouch>();
        new GameObject("LogoFlag").AddComponent<WavySprite>();
    }

    static void Border(GameObject parent, string name, Vector3 position, Vector3 size)
    {
        // On the fish layer, like the fish models.
        var side = new GameObject(name) { layer = Fish.FishLayer };
        // SetParent keeps local values, and the parent sits at the origin, so the world position
        // set next is also the local one.
        side.transform.SetParent(parent.transform, false);
        side.transform.position = position;
        side.AddComponent<BoxCollider>().size = size;
    }

    static void Wait(Func<bool> done, int frames = 600)
    {
        // Each frame also sleeps 2 ms. A false result fails the test at once.
        Assert.True(EngineHost.RunUntil(done, frames, sleepMs: 2));
    }

    static SceneFishView Fishes
    {
        // Looked up by name on every access, so it reads whatever mediator is registered at that
        // moment.
        get { return ((SceneFishMediator)AppFacade.Instance.RetrieveMediator("SceneFishMediator")).View; }
    }

    static TurretView Turrets
    {
        // The turret view is fetched from the mediator registered as "MatchMediator", cast to
        // TurretMediator.
        get { return ((TurretMediator)AppFacade.Instance.RetrieveMediator("MatchMediator")).GetViewComponent(); }
    }

    static GameObject UI(string path)
    {
        return GameObject.Find("UI Root/Camera/" + path);
    }

    /// <summary>
    /// Began and Ended go on separate frames, with a step after each, so the game sees a complete
    /// tap.
    /// </summary>
    static void Touch(Vector3 screen)
    {
        EngineHost.Touch(screen, TouchPhase.Began);
        EngineHost.Step();
        EngineHost.Touch(screen, TouchPhase.Ended);
        EngineHost.Step();
    }

    // A click on an NGUI button (no touch, so no shot goes with it).
    static void Click(GameObject button)
    {
        UICamera.Notify(button, "OnClick", null);
        EngineHost.Step();
    }

    // A second player at the desk, on its own connection; what the server sends it is kept.
    static LuaNetServices Join(string nick, List<LuaNetCmdPack> received)
    {
        // A second network service on its own connection. Its packets go into received instead of
        // to Lua.
        LuaNetServices other = LuaHelper.GetNetworkManager().CreateNetServicesInstance("Other");
        other.OnLuaDispatchPacket = pack => received.Add(pack);
        // Subscribed before ConnectServer, so login and the desk request follow the connection.
        other.OnConnect += count =>
        {
            other.SendProtoBufPacket((ushort)NetMsgType.CS_LOGIN, new CReqLogin { usercode = nick });
            other.SendEmptyPacket((ushort)NetMsgType.CS_SELECT_DESK);
        };
        other.ConnectServer("127.0.0.1", Settings.FishPort);
        // Returns only once seat 1's turret exists, that is, once the server has seated the second
        // player.
        Wait(() => Turrets.GetTurret(1) != null);
        return other;
    }

    static IEnumerable<CustomOperation> Operations(List<LuaNetCmdPack> received)
    {
        // Lazy: each call re-reads received and deserialises every turret operation, so Wait sees
        // packets that arrive later.
        return received.Where(p => p.msgID == (ushort)NetMsgType.SC_OPT_TURRET_FIRE)
            .Select(p => ProtoBuf.Serializer.Deserialize<CustomOperation>(new MemoryStream(p.msgPack.buffer)));
    }

    // The first fish of a type that is well on the screen (past 200 px from the left).
    static Fish OnScreen(byte fishType)
    {
        // Delayed fish are skipped, and x > 200 keeps the fish clear of the left edge.
        return Fishes.GetAllFish().FirstOrDefault(f => f.FishType == fishType && !f.Delay && Utility.CheckPointInScreen(f.ScreenPos) && f.ScreenPos.x > 200);
    }

    [Fact]
    public void HandshakeLetsTheFishOutAlongTheirPathsAndFindsThemById()
    {
        StartGame();
        Assert.Equal((int)RoomType.Ratio, Utility.GetRoomType());
        // Three fish of type 0 and one of type 1.
        Wait(() => Fishes.GetAllFish().Length == 4);

        Fish[] fish = Fishes.GetAllFish();
        Assert.Equal(new byte[] { 0, 0, 0, 1 }, fish.Select(f => f.FishType).OrderBy(t => t));
        // Right after the group arrives, only one fish is out; the other three wait.
        Assert.Equal(3, fish.Count(f => f.Delay));
        Fish first = fish.First(f => !f.Delay);
        GameObject model = GameObject.Find("SceneFish/" + first.FishID);
        Assert.Equal(Fish.FishLayer, model.layer);
        Assert.Same(first, Fishes.FindFishByID(first.FishID));
        Vector3 start = first.Position;
        // A condition that never holds runs exactly 30 frames.
        EngineHost.RunUntil(() => false, 30);
        // Over those frames the fish moves more than 1 unit right while its y stays 2 and its z
        // 40.
        Assert.True(first.Position.x > start.x + 1 && first.Position.y == 2 && first.Position.z == 40);
        Wait(() => fish.All(f => !f.Delay));
    }

    [Fact]
    public void TurretsFollowTheSeatedPlayersAndTheBetStep()
    {
        StartGame();
        Turret self = Turrets.GetTurret(0);
        Assert.True(self.Self);
        // The player's starting coins.
        Assert.Equal(10000, self.CurrentCoin());
        // The grade label shows the bet step, 1 at the start.
        Assert.Equal("1", UI("FTurretPanel(Clone)/Parent/Turret(Clone)/TurretPanel/GradeLabel").GetComponent<UILabel>().text);

        var received = new List<LuaNetCmdPack>();
        LuaNetServices other = Join("bob", received);
        Assert.False(Turrets.GetTurret(1).Self);

        // Raises the bet step to 2; the other player's connection then receives a SwitchBetStep
        // with step 2.
        Click(UI("FTurretPanel(Clone)/Parent/Turret(Clone)/TurretPanel/Buttons/AddButton"));
        Assert.Equal("2", UI("FTurretPanel(Clone)/Parent/Turret(Clone)/TurretPanel/GradeLabel").GetComponent<UILabel>().text);
        Wait(() => Operations(received).Any(o => o.optType == CustomOperationType.SwitchBetStep && o.switchBetStep.betStep == 2));

        other.DisconnectServer();
        // Disconnecting the second player removes seat 1's turret.
        Wait(() => Turrets.GetTurret(1) == null);
    }

    [Fact]
    public void ATouchFiresABulletThatHitsAFishAndTheServerCatchesItWithGoldAndScore()
    {
        // SureCatch makes the server catch every fish that is hit.
        StartGame(s => s.SureCatch = true);
        Fish fish = null;
        Wait(() => (fish = OnScreen(1)) != null, 900);
        // Aims 30 px to the right of the fish's screen point.
        Touch(fish.ScreenPos + new Vector3(30, 0, 0));
        Wait(() => fish.Catched);

        var caught = (CatchedFishVO)recorder.Bodies("Fishing3D.CatchedFish").Single();
        Assert.Same(fish, caught.fish);
        // The client's CReqBulletCollision named the fish and the bet step; the server paid step 1 x rate 5.
        Assert.Equal(fish.FishID, caught.bulletCollisionResult.fishid);
        Assert.Equal(5, caught.bulletCollisionResult.thisWinScore);
        // 10004 matches 10000 less 1 for the shot at bet step 1 plus the 5 won.
        Assert.Equal("10004", UI("FTurretPanel(Clone)/Parent/Turret(Clone)/TurretPanel/PlayInfo/moneyCount").GetComponent<UILabel>().text);
        Assert.Contains(UI("FDropGoldPanel(Clone)/Parent/GoldParent").GetComponentsInChildren<Transform>(), t => t.name == "Gold_Self(Clone)" && t.gameObject.activeSelf);
        Assert.Contains(UI("FDropGoldPanel(Clone)/Parent/TextParent").GetComponentsInChildren<UILabel>(), l => l.text == "5");
        // The caught fish leaves the scene after the catch.
        Wait(() => Fishes.FindFishByID(fish.FishID) == null);
    }

    [Fact]
    public void InAMatchRoomTheServersMatchStateSettlesThePlayerWhenItsBulletsAreSpent()
    {
        // Bullets for one shot at the match room's cannon step (the highest, 30).
        StartGame(s => { s.RoomType = (int)E_RoomType.mtMatch; s.MatchBullets = 30; });
        Turret self = Turrets.GetTurret(0);
        // MatchState 1 is compared as a number here.
        Wait(() => self.MatchState == 1);   // in the match
        Fish fish = null;
        Wait(() => (fish = OnScreen(1)) != null, 900);
        Touch(fish.ScreenPos + new Vector3(30, 0, 0));
        // The one shot spends the bullets, and the server's settle state reaches the turret.
        Wait(() => self.MatchState == MatchState.Settle);
    }

    [Fact]
    public void ASkillRunsItsDurationThenCoolsDownAndTheOtherPlayersLearnIt()
    {
        StartGame();
        var received = new List<LuaNetCmdPack>();
        Join("bob", received);
        Transform skills = UI("FSkillPanel(Clone)/Parent/SkillMenu/SkillParent").transform;
        Click(skills.Find("SkillMenuBtn").gameObject);
        // Fifteen frames for the skill menu to open.
        EngineHost.RunUntil(() => false, 15);
        // Child 0 is the menu button, then one skill per SkillsConfig entry: ID 0, then 1 (speed-up).
        Transform speedUp = skills.GetChild(2);
        GameObject mask = speedUp.Find("SkillMask").gameObject;
        Click(speedUp.Find("SkillButton").gameObject);
        // State 1 means the skill is running.
        Assert.Equal(1, ((UseSkillVO)recorder.Bodies("Fishing3D.UseSkill").Last()).skillState);
        Assert.True(Turrets.GetTurret(0).HasSkillBuffer(SkillType.SpeedUp));
        // The second player learns the skill state through a SyncSkillState operation.
        Wait(() => Operations(received).Any(o => o.optType == CustomOperationType.SyncSkillState && o.syncSkillState.skillState == 1));

        // The mask shows once the duration ends, and the last UseSkill then carries state 0.
        Wait(() => mask.activeSelf, 300);
        Assert.Equal(0, ((UseSkillVO)recorder.Bodies("Fishing3D.UseSkill").Last()).skillState);
        // Counted now so the click during cooldown can be shown to send nothing.
        int uses = recorder.Bodies("Fishing3D.UseSkill").Count();
        Click(speedUp.Find("SkillButton").gameObject);
        Assert.Equal(uses, recorder.Bodies("Fishing3D.UseSkill").Count());
        // The mask goes away when the cooldown ends, after which the skill can run again.
        Wait(() => !mask.activeSelf, 400);
        Click(speedUp.Find("SkillButton").gameObject);
        Assert.Equal(1, ((UseSkillVO)recorder.Bodies("Fishing3D.UseSkill").Last()).skillState);
    }

    [Fact]
    public void TheLockSkillLocksTheBestFishThenTheOneTouchedAndShootsItDown()
    {
        StartGame(s => s.SureCatch = true);
        Fish best = null, touched = null;
        Wait(() => (best = OnScreen(1)) != null && (touched = OnScreen(0)) != null, 900);
        Transform skills = UI("FSkillPanel(Clone)/Parent/SkillMenu/SkillParent").transform;
        Click(skills.Find("SkillMenuBtn").gameObject);
        EngineHost.RunUntil(() => false, 15);
        // Child 4 is the lock (ID 4): it locks the fish of the highest type on the screen.
        Click(skills.GetChild(4).Find("SkillButton").gameObject);
        // The lock picks the type 1 fish, the highest type on the screen.
        Assert.Same(best, Turrets.GetTurret(0).LockedFish);
        // While locked, a touch locks the fish nearest to it.
        EngineHost.Touch(touched.ScreenPos, TouchPhase.Began);
        // Only Began is sent: the touch retargets the lock without a tap's release.
        EngineHost.Step();
        Assert.Same(touched, Turrets.GetTurret(0).LockedFish);
        // The locked turret keeps shooting the fish until the server catches it.
        Wait(() => touched.Catched);
        Assert.Contains(recorder.Bodies("Fishing3D.CatchedFish"), caught => ((CatchedFishVO)caught).fish == touched);
    }

    [Fact]
    public void AnotherPlayersShotsFireTheirTurretAndTheirLockFindsTheFishById()
    {
        StartGame();
        LuaNetServices other = Join("bob", new List<LuaNetCmdPack>());
        // Sent from the second player's connection for seat 1 at bet step 1.
        Action<int, int> fire = (fishId, skillState) => other.SendProtoBufPacket((ushort)NetMsgType.SC_OPT_TURRET_FIRE, new CustomOperation
        {
            seatIndex = 1, optType = CustomOperationType.TurretFire,
            turretFire = new COptPTurretFire { x = 0.5f, y = 0.2f, betStep = 1, fishId = fishId, skillState = skillState },
        });
        // fishId -1 with skill state 0 is a plain shot: only seat 1's turret gets a bullet.
        fire(-1, 0);
        Wait(() => Turrets.GetTurret(1).BulletPool.Count == 1);
        Assert.Equal(0, Turrets.GetTurret(0).BulletPool.Count);

        Wait(() => Fishes.GetAllFish().Length == 4);
        Fish fish = Fishes.GetAllFish()[3];
        // A lock-state shot naming the fish's ID makes seat 1 lock onto that fish.
        fire(fish.FishID, (int)SkillType.Lock);
        Wait(() => Turrets.GetTurret(1).LockedFish == fish);
    }

    [Fact]
    public void TheClearSceneWaveSweepsTheFishAway()
    {
        // One fish, and a wave every second (real time).
        StartGame(s => { s.GroupFish = new[] { new[] { 0, 0, 2 } }; s.ClearSceneMilliseconds = 1000; });
        Wait(() => Fishes.GetAllFish().Length == 1);
        Fish fish = Fishes.GetAllFish()[0];
        // The game's clock stands still (0 s frames) until the server's wave comes.
        Assert.True(EngineHost.RunUntil(() => GameObject.Find("ClearScene_Wave_0(Clone)") != null || GameObject.Find("ClearScene_Wave_1(Clone)") != null, 1000, 0f, 5));
        // The fish swims 20 s; the wave carries it off long before.
        Wait(() => Fishes.FindFishByID(fish.FishID) == null, 200);
    }

    [Fact]
    public void QuittingTheSceneClearsFishAndTurretsAndReportsTheCoins()
    {
        StartGame();
        Wait(() => Fishes.GetAllFish().Length == 4);
        // Calls Lua's QuitScene directly; the scene is cleared within that call.
        LuaHelper.GetLuaManager().GetFunction("QuitScene").Call();
        Assert.Empty(Fishes.GetAllFish());
        Assert.Null(Turrets.GetTurret(0));
        var info = (LuaInterface.LuaTable)recorder.Bodies("Fishing3D.UpdateSelfQuitSceneInfo").Single();
        // No shots were fired, so the reported total equals the starting 10000; "tatolcoin" is the
        // key as the game writes it.
        Assert.Equal(10000, Convert.ToInt32(info["tatolcoin"]));
    }
}

/*
 * Starts each scene script on a fresh engine through Start, feeds it frames and key presses
 * through EngineHost, and checks what it leaves in the log, transforms, materials and pools. Press
 * holds a key for one frame and releases it on the next. OnScreen swaps the Settings screen size
 * for a 2340 by 1080 screen around the scripts that fit a 1280 by 720 layout. Near compares
 * vectors within 0.001 so float rounding in the scaling does not fail the tests.
 */
using System;
using System.Linq;
using System.Reflection;
using BraveRix;
using BraveRix.Electric;
using BraveRix.Fishing3D;
using BraveRix.QRCodeDemo;
using BraveRix.UnityDemo;
using PureMVC.Patterns.Facade;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Scene scripts and demos, each started as the Player starts a scene script (a GameObject with the script,
// then frames), driven by typed keys.
public class SceneScriptTests
{
    /// <summary>
    /// Resets the engine before adding the script, so no objects, log lines or cores from an
    /// earlier test remain.
    /// </summary>
    static T Start<T>() where T : MonoBehaviour
    {
        EngineHost.Reset();
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Two frames: the first has the key down and the second has it up, so a following Press starts
    /// from a released key.
    /// </summary>
    static void Press(KeyCode key)
    {
        EngineHost.KeyDown(key);
        EngineHost.Step();
        EngineHost.KeyUp(key);
        EngineHost.Step();
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", got " + actual);
    }

    // The screen of a wide phone, for the scripts that fit a 1280x720 design to it.
    static void OnScreen(int width, int height, Action run)
    {
        // The old size is restored and the engine reset in finally, so a failing assertion does
        // not leave the wide screen to later tests.
        int w = Settings.ScreenWidth, h = Settings.ScreenHeight;
        Settings.ScreenWidth = width;
        Settings.ScreenHeight = height;
        try { run(); }
        finally
        {
            Settings.ScreenWidth = w;
            Settings.ScreenHeight = h;
            EngineHost.Reset();
        }
    }

    [Fact]
    public void UnityMainKeysDriveItsFacades()
    {
        var main = Start<UnityMain>();
        // The first frame runs the script's start-up, which registers UnityMediator and sends
        // StartUp to both that mediator and StartUpCommand.
        EngineHost.Step();
        Assert.Contains("Log: [DEBUG] UnityMediator OnRegister()", EngineHost.Log);
        Assert.Contains(EngineHost.Log, l => l.Contains("Mediator: BraveRix.UnityDemo.View.UnityMediator. Notification Name: StartUp"));
        Assert.Contains(EngineHost.Log, l => l.Contains("Command: BraveRix.Game.Controller.StartUpCommand. Notification Name: StartUp, Body Type: BraveRix.Game.GameFacade"));

        Press(KeyCode.Space);
        Assert.Contains("Log: [DEBUG] UnityMediator OnRemove()", EngineHost.Log);
        Assert.Null(UnityFacade.Instance.RetrieveMediator("UnityMediator"));

        // F2 loads a scene through LoadSceneCommand; UnityMain outlives it and hosts the wait.
        Press(KeyCode.F2);
        // Allows up to 10 frames for the load to finish and log its completion line.
        Assert.True(EngineHost.RunUntil(() => EngineHost.Log.Contains("Log: 场景加载完毕！"), 10));
        Assert.Equal("UnityMVC", SceneManager.GetActiveScene().name);
        // A Unity object converts to true while it has not been destroyed, so this shows UnityMain
        // survived the scene change.
        Assert.True(main);

        // F3 starts the counting coroutine, F4 stops it.
        Press(KeyCode.F3);
        Assert.Contains(EngineHost.Log, l => l.StartsWith("Log: [DEBUG] CroutineTest loop count: "));
        Press(KeyCode.F4);
        // With the coroutine stopped, one more frame adds no log line.
        int lines = EngineHost.Log.Count;
        EngineHost.Step();
        Assert.Equal(lines, EngineHost.Log.Count);

        Press(KeyCode.F5);
        Assert.Contains(EngineHost.Log, l => l.StartsWith("Log: [DEBUG] NotificationIntTypeTest cost:"));

        // Leaving the scene script tears its cores down; starting it again sets them up anew.
        EngineHost.Reset();
        Assert.False(Facade.HasCore("UnityFacade"));
        Start<UnityMain>();
        Assert.True(Facade.HasCore("UnityFacade") && Facade.HasCore("GameFacade"));
    }

    [Fact]
    public void Water2DScrollsItsOwnMaterialBySpeedPerSecond()
    {
        EngineHost.Reset();
        var go = new GameObject("Water");
        var shared = new Material(Shader.Find("Sprites/Default"));
        go.AddComponent<MeshRenderer>().sharedMaterial = shared;
        go.AddComponent<Water2DScript>().speed = new Vector2(0.3f, -0.6f);
        // Fifteen frames of 1/30 s make 0.5 s, so the offset is speed times 0.5: (0.15, -0.3).
        for (int i = 0; i < 15; i++) EngineHost.Step(1f / 30);
        Near(new Vector2(0.15f, -0.3f), go.GetComponent<Renderer>().material.mainTextureOffset);
        // Reading Renderer.material gives the renderer its own copy, so the shared material keeps
        // a zero offset.
        Assert.Equal(Vector2.zero, shared.mainTextureOffset);
    }

    [Fact]
    public void ScaleParticlesStretchesXByTheScreenAspect()
    {
        OnScreen(2340, 1080, () =>
        {
            var root = Start<ScaleParticles>();
            var fx = new GameObject("Fx").AddComponent<ParticleSystem>();
            fx.transform.SetParent(root.transform);
            // Only x is stretched: 2 times 1.21875 gives 2.4375, while y and z keep 3 and 1.
            fx.transform.localScale = new Vector3(2f, 3f, 1f);
            EngineHost.Step();
            // (2340/1080) / (1280/720) = 1.21875
            Near(new Vector3(2.4375f, 3f, 1f), fx.transform.localScale);
        });
    }

    [Fact]
    public void UIFitsMoveTheObjectFromTheDesignLayoutToTheScreen()
    {
        OnScreen(2340, 1080, () =>
        {
            var fit = Start<UIFit>();
            fit.go = new GameObject("Panel");
            fit.go.transform.position = new Vector3(100f, 50f, 3f);
            EngineHost.Step();
            // Space applies the fit: x 100 becomes 182.8125 and y 50 becomes 75. The root's scale
            // of 720/1080 then gives 121.875 and 50, and brings z from 3 down to 2.
            Press(KeyCode.Space);
            // x by 2340/1280 and y by 1080/720, then the root scales (2/1080)/(2/720).
            Near(new Vector3(121.875f, 50f, 2f), fit.go.transform.position);

            var old = new GameObject("OldUIFit").AddComponent<OldUIFit>();
            old.camara = new GameObject("UICamera").AddComponent<Camera>();
            old.go = new GameObject("Logo");
            old.go.transform.position = new Vector3(100f, 50f, 0f);
            EngineHost.Step();
            Press(KeyCode.Space);
            // The old fit sets the camera's orthographic size to half the 1080 screen height. It
            // moves the object without the root scale, so the object keeps 182.8125 and 75, and it
            // scales the object by 1080/720 = 1.5.
            Assert.Equal(540f, old.camara.orthographicSize);
            Near(new Vector3(182.8125f, 75f, 0f), old.go.transform.position);
            Near(Vector3.one * 1.5f, old.go.transform.localScale);
            // F1 puts back the original position and the unit scale.
            Press(KeyCode.F1);
            Near(new Vector3(100f, 50f, 0f), old.go.transform.position);
            Near(Vector3.one, old.go.transform.localScale);
        });
    }

    [Fact]
    public void PVPDebugPlaysTheBowClipsAndTweensTheRing()
    {
        var debug = Start<PVPDebug>();
        Func<string, Animation> anim = name =>
        {
            var a = new GameObject(name).AddComponent<Animation>();
            // Each Animation gets the three clips the script plays by name.
            a.clips = new[] { "idle", "pull", "shoot" }.Select(n => new AnimationClip { name = n }).ToArray();
            return a;
        };
        debug.armAnim = anim("Arm");
        debug.bowAnim = anim("Bow");
        debug.ringRenderer = new GameObject("Ring").AddComponent<MeshRenderer>();
        // The ring starts black, so once Space starts the tween toward red, red lies between its
        // ends and green stays 0.
        debug.ringRenderer.material.SetColor("_Color", new Color(0f, 0f, 0f, 1f));
        debug.color = Color.red;
        EngineHost.Step();

        Press(KeyCode.F2);
        Assert.True(debug.armAnim.IsPlaying("pull") && debug.bowAnim.IsPlaying("pull"));
        Press(KeyCode.F3);
        Assert.True(debug.armAnim.IsPlaying("shoot") && debug.bowAnim.IsPlaying("shoot"));

        Press(KeyCode.Space);
        Color c = debug.ringRenderer.material.GetColor("_Color");
        Assert.InRange(c.r, 0.01f, 0.99f);
        Assert.Equal(0f, c.g);
    }

    [Fact]
    public void ObjectHandlerSpawnsOneOfEachKindAFrameUpToItsNumber()
    {
        var handler = Start<ObjectHandler>();
        // gos and numberstospawn are private, so reflection sets the two kinds to spawn and the
        // count of each.
        typeof(ObjectHandler).GetField("gos", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(handler, new[] { new GameObject("Square"), new GameObject("Sphere") });
        typeof(ObjectHandler).GetField("numberstospawn", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(handler, 3);
        handler.transform.position = new Vector3(1f, 2f, 3f);
        // Five frames leave room for three of each kind at one of each per frame.
        for (int i = 0; i < 5; i++) EngineHost.Step();

        var spawned = handler.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList();
        Assert.Equal(3, spawned.Count(t => t.name.StartsWith("Sphere")));
        Assert.Equal(3, spawned.Count(t => t.name.StartsWith("Square")));
        Assert.All(spawned, t => Near(new Vector3(1f, 2f, 3f), t.position));
        // The handler holds 200 children in all, while only three active copies of each kind are
        // counted above.
        Assert.Equal(200, handler.transform.childCount);
    }

    [Fact]
    public void PerformanceTestingRunsThePoolOperationsOnHeldKeys()
    {
        var test = Start<PerformanceTesting>();
        test.go = new GameObject("Cube");
        test.testCount = 4;
        EngineHost.Step();
        // The pool object is made during the first frame.
        Transform pool = GameObject.Find("PositionObjPool").transform;

        // X is held while F2 places four objects at (7, 5, 0) and F3 parks them, inactive, at
        // 300000 on each axis; C is held for the layer pool under F1.
        EngineHost.KeyDown(KeyCode.X);
        Press(KeyCode.F2);
        Assert.Equal(4, pool.childCount);
        Assert.All(pool.Cast<Transform>(), t => Near(new Vector3(7f, 5f, 0f), t.position));
        Press(KeyCode.F3);
        Assert.All(pool.Cast<Transform>(), t => Assert.False(t.gameObject.activeSelf));
        Assert.All(pool.Cast<Transform>(), t => Near(Vector3.one * 300000f, t.position));
        EngineHost.KeyUp(KeyCode.X);

        EngineHost.KeyDown(KeyCode.C);
        Press(KeyCode.F1);
        Assert.Contains(EngineHost.Log, l => l.StartsWith("Log: [Layer] Allocated 4 objects in: "));
        Assert.Equal(4, GameObject.Find("LayerObjPool").transform.childCount);
    }

    [Fact]
    public void ActionToPlayerTestMeasuresAndReportsNothingUnderIt()
    {
        var test = Start<ActionToPlayerTest>();
        test.action = new GameObject("Action").transform;
        test.player = new GameObject("Player").transform;
        test.player.position = new Vector3(3f, 4f, 0f);
        EngineHost.Step();
        // The player at (3, 4, 0) is 5 from the action at the origin, the 3-4-5 triangle, and that
        // distance is logged as an error.
        Assert.Equal(5f, test.distance);
        Assert.Contains("Error: Die 5", EngineHost.Log);

        var block = new GameObject("Block").AddComponent<BoxCollider2D>();
        block.tag = "Tag 1";
        int lines = EngineHost.Log.Count;
        EngineHost.Step();
        // With a 2D collider tagged Tag 1 at the origin, the next frame adds no log line.
        Assert.Equal(lines, EngineHost.Log.Count);
    }

    [Fact]
    public void QRDecodeDemoScansIntoItsTextureAndWiresItsButtons()
    {
        var demo = Start<QRDecodeDemo>();
        Func<string, UIButton> button = name => new GameObject(name).AddComponent<UIButton>();
        demo.dataLabel = new GameObject("Data").AddComponent<UILabel>();
        demo.dataLabel.text = "old";
        demo.camTeture = new GameObject("Cam").AddComponent<UITexture>();
        demo.torchBtn = button("Torch");
        demo.startBtn = button("Start");
        demo.stopBtn = button("Stop");
        demo.resetBtn = button("Reset");
        EngineHost.Step();
        // After the first frame the camera controller on the QRCode object draws into the demo's
        // texture, the label is cleared and the reset button is hidden.
        Assert.Same(demo.camTeture, GameObject.Find("QRCode").GetComponent<DeviceCameraController>().webCamTexture);
        Assert.Equal("", demo.dataLabel.text);
        Assert.False(demo.resetBtn.gameObject.activeSelf);

        demo.resetBtn.gameObject.SetActive(true);
        // Reset is shown by hand, then a click on stop is sent through UICamera.Notify, which
        // hides it again.
        UICamera.Notify(demo.stopBtn.gameObject, "OnClick", null);
        Assert.False(demo.resetBtn.gameObject.activeSelf);
    }

    [Fact]
    public void TTurretsMirrorsTheDesignTurretAndItsBulletsOnTheScreen()
    {
        OnScreen(2340, 1080, () =>
        {
            var turrets = Start<T_Turrets>();
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            // The runtime singleton is disposed before the first frame and again at the end of the
            // test.
            Singleton<SceneRuntime>.Instance.Dispose();
            Func<string, Vector3, Transform> turret = (name, position) =>
            {
                var t = new GameObject(name).transform;
                t.position = position;
                return t;
            };
            Func<string, Transform> bullet = name =>
            {
                var b = new GameObject(name).AddComponent<T_Bullet>().transform;
                b.SetParent(new GameObject(name + "s").transform);
                // Each bullet is an inactive template under its own parent, so a fired bullet is
                // the one active child of that parent.
                b.gameObject.SetActive(false);
                return b;
            };
            turrets.bulletCollisionBorder = new GameObject("Border").transform;
            turrets.devTurret = turret("DevTurret", new Vector3(100f, -300f, 0f));
            turrets.devTurretGun = turret("DevGun", new Vector3(100f, -300f, 0f));
            turrets.devTurretGun.up = new Vector3(0.6f, 0.8f, 0f);
            turrets.fitTurret = turret("FitTurret", Vector3.zero);
            turrets.fitTurretGun = turret("FitGun", Vector3.zero);
            turrets.devBullet = bullet("DevBullet");
            turrets.fitBullet = bullet("FitBullet");
            EngineHost.Step();
            // x by (2340/1280) * (720/1080) = 1.21875; y stays.
            Near(new Vector3(121.875f, -300f, 0f), turrets.fitTurret.position);
            // The gun's up vector (0.6, 0.8) gets the same x stretch, giving (0.73125, 0.8), and
            // is then normalised.
            Near(new Vector3(0.6f * 1.21875f, 0.8f, 0f).normalized, turrets.fitTurretGun.up);

            Press(KeyCode.Space);
            for (int i = 0; i < 30; i++) EngineHost.Step();
            Transform dev = turrets.devBullet.parent.Cast<Transform>().Single(t => t.gameObject.activeSelf);
            Transform fit = turrets.fitBullet.parent.Cast<Transform>().Single(t => t.gameObject.activeSelf);
            // After 30 frames the fired design bullet is 0.25 to 0.35 from its gun, and the fitted
            // bullet sits at the UI-fit position of that bullet.
            Assert.InRange(Vector3.Distance(dev.position, turrets.devTurretGun.position), 0.25f, 0.35f);
            Near(Singleton<SceneRuntime>.Instance.GetUIFitPosition(dev.position), fit.position);
            Singleton<SceneRuntime>.Instance.Dispose();
        });
    }
}

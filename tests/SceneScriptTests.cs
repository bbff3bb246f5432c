using System.Linq;
using BraveRix.UnityDemo;
using PureMVC.Patterns.Facade;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Job 32: scene scripts and demos, each started as the Player starts a scene script (a GameObject with the script,
// then frames), driven by typed keys.
public class SceneScriptTests
{
    static T Start<T>() where T : MonoBehaviour
    {
        EngineHost.Reset();
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    static void Press(KeyCode key)
    {
        EngineHost.KeyDown(key);
        EngineHost.Step();
        EngineHost.KeyUp(key);
        EngineHost.Step();
    }

    [Fact]
    public void UnityMainKeysDriveItsFacades()
    {
        var main = Start<UnityMain>();
        EngineHost.Step();
        Assert.Contains("Log: [DEBUG] UnityMediator OnRegister()", EngineHost.Log);
        Assert.Contains(EngineHost.Log, l => l.Contains("Mediator: BraveRix.UnityDemo.View.UnityMediator. Notification Name: StartUp"));
        Assert.Contains(EngineHost.Log, l => l.Contains("Command: BraveRix.Game.Controller.StartUpCommand. Notification Name: StartUp, Body Type: BraveRix.Game.GameFacade"));

        Press(KeyCode.Space);
        Assert.Contains("Log: [DEBUG] UnityMediator OnRemove()", EngineHost.Log);
        Assert.Null(UnityFacade.Instance.RetrieveMediator("UnityMediator"));

        // F2 loads a scene through LoadSceneCommand; UnityMain outlives it and hosts the wait.
        Press(KeyCode.F2);
        Assert.True(EngineHost.RunUntil(() => EngineHost.Log.Contains("Log: 场景加载完毕！"), 10));
        Assert.Equal("UnityMVC", SceneManager.GetActiveScene().name);
        Assert.True(main);

        // F3 starts the counting coroutine, F4 stops it.
        Press(KeyCode.F3);
        Assert.Contains(EngineHost.Log, l => l.StartsWith("Log: [DEBUG] CroutineTest loop count: "));
        Press(KeyCode.F4);
        int lines = EngineHost.Log.Count;
        EngineHost.Step();
        Assert.Equal(lines, EngineHost.Log.Count);

        Press(KeyCode.F5);
        Assert.Contains(EngineHost.Log, l => l.StartsWith("Log: [DEBUG] NotificationIntTypeTest cost:"));

        // Leaving the scene script tears its cores down.
        EngineHost.Reset();
        Assert.False(Facade.HasCore("UnityFacade"));
    }
}

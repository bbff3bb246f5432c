using UnityEngine;

/// <summary>
/// Base of the app's entry behaviour: AppMain overrides the application messages and calls these.
/// </summary>
public class Main : MonoBehaviour {
    protected virtual void OnApplicationQuit() {
    }

    protected virtual void OnApplicationPause(bool pause) {
    }

    protected virtual void OnApplicationFocus(bool focus) {
    }
}

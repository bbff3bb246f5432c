// Stand-in for the unity-webview plug-in's WebViewObject: a browser view over the game; there is no browser here, so pages are only logged.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    // Pages call cb through the JS bridge: no page runs here.
    public void Init(Action<string> cb = null, bool transparent = false) { }
    public void SetMargins(int left, int top, int right, int bottom) { }
    public void SetVisibility(bool v) { }
    public void LoadURL(string url) { Debug.Log("WebViewObject.LoadURL: " + url); }
    public void PostURL(string url, string postData) { Debug.Log("WebViewObject.PostURL: " + url); }
    public void EvaluateJS(string js) { }
}

using UnityEngine;

/// <summary>
/// Native web view over the game for any page (MCallSDKFunction.Call_OpenWebLinkURL), like
/// MPaymentsURL for the payment page. A page is only loaded on the platforms with a web view.
/// </summary>
public class MWebViewOpenURL : MSingletonBehaviour<MWebViewOpenURL>
{
    // ==== WebView Plugin ====
    private WebViewObject webViewObject;

    /// <summary>
    /// Opens the URL (POSTing postData when it is not empty) with the given margins in pixels.
    /// </summary>
    public void SetParam(string url, string postData, int left, int top, int right, int bottom)
    {
        if (webViewObject == null)
        {
            webViewObject = this.gameObject.AddComponent<WebViewObject>();
            webViewObject.Init(
                (msg) =>
                {
                    Debug.Log(string.Format("CallFromJS[{0}]", msg));
                }, false);
        }
        webViewObject.SetMargins(left, top, right, bottom);
        webViewObject.SetVisibility(true);

        RuntimePlatform platform = Application.platform;
        if (platform != RuntimePlatform.OSXEditor && platform != RuntimePlatform.OSXPlayer
            && platform != RuntimePlatform.IPhonePlayer && platform != RuntimePlatform.Android)
        {
            return;
        }

        if (string.IsNullOrEmpty(postData) == false) { webViewObject.PostURL(url.Replace(" ", "%20"), postData); }
        else { webViewObject.LoadURL(url.Replace(" ", "%20")); }
    }
}

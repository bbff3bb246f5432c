/*
 * Shows a remote page or a local file in a native web view laid over the screen, with an optional
 * close button in a top corner. Init instantiates the window prefab and then stores the URL,
 * optional POST body, button corner and edge margins in static properties. StartWebView reads
 * those values when Start runs, and again on each later re-enable. It places the close button,
 * works out the web view's top margin and then chains into WebViewPlugin, which creates the view
 * and loads the page. Awake keeps one live instance, and the close button, Escape or Home destroy
 * the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口 - 打开网页
/// </summary>
public class MOpenWebURL : MTokenUtils
{
    /// <summary>
    /// Shared by every call to Init and passed back into GetPrefab, whose result is the prefab each
    /// new window is created from.
    /// </summary>
    private static GameObject _prefab = null;
    public UISprite ButtonClose;

    // ==== WebView Plugin ====
    private WebViewObject webViewObject;
    /// <summary>
    /// Used as the web view's top margin in WebViewPlugin: twice the close button width plus the
    /// side margin, or just mTopSize when the button is hidden.
    /// </summary>
    private int ButtonSize;             //关闭按钮倍数
    /// <summary>
    /// Holds the chosen corner first in screen pixels, then as viewport fractions, before it is
    /// mapped to world space.
    /// </summary>
    private Vector3 mPos;
    /// <summary>
    /// Set by Start and cleared on close, so OnEnable restarts the web view only after the first
    /// Start and the first enable does not launch it twice.
    /// </summary>
    private bool mStarted = false;
    /// <summary>
    /// 产生一个MSingletonBehaviour.单例对象
    /// </summary>
    public static MOpenWebURL mInstance { get; private set; }

    /// <summary>
    /// The UI camera should be used for all math calculations.
    /// </summary>
    protected Camera uiCamera;

    /// <summary>
    /// Helper function that retrieves the camera responsible for drawing the specified game object.
    /// </summary>
    public Camera uiCachedCamera
    {
        get
        {
            // Looked up lazily from the object's layer and cached; it stays null when no camera
            // draws that layer, which skips button placement below.
            if (uiCamera == null)
            {
                uiCamera = NGUITools.FindCameraForLayer(this.gameObject.layer);
            }
            return uiCamera;
        }
    }

    /// <summary>
    /// 传输参数 - 链接地址
    /// </summary>
    private static string mLinkURL { get; set; }
    /// <summary>
    /// 传输参数 - 远程数据
    /// </summary>
    private static string mPostData { get; set; }
    /// <summary>
    /// 传输参数 - 左边界尺寸
    /// </summary>
    private static int mLeftSize { get; set; }
    /// <summary>
    /// 传输参数 - 顶部边界尺寸
    /// </summary>
    private static int mTopSize { get; set; }
    /// <summary>
    /// 传输参数 - 右边界尺寸
    /// </summary>
    private static int mRightSize { get; set; }
    /// <summary>
    /// 传输参数 - 底部边界尺寸
    /// </summary>
    private static int mBottomSize { get; set; }
    /// <summary>
    /// 传输参数 - 按钮放置位置
    /// </summary>
    private static int mPointBtn { get; set; }

    /// <summary>
    /// 产生新实例的方法(1)
    /// </summary>
    public static MOpenWebURL Init(string linkURL, string postData = null, int pointBtn = 0, int leftSize = 0, int topSize = 0, int rightSize = 0, int bottomSize = 0)
    {
        _prefab = GetPrefab(_prefab, "Main/Panel_OpenWebURL");
        MOpenWebURL comp = CreateInstance<MOpenWebURL>(_prefab, "Window", Vector3.zero, 0f, 0f);
        // When creation fails, the static parameters are left as they were and the caller gets
        // null.
        if (comp == null) return null;
        // Stored after the instance exists: Unity runs Awake during instantiation but defers
        // Start, which reads these values, so they are in place in time.
        MOpenWebURL.SetParam(linkURL, postData, pointBtn, leftSize, topSize, rightSize, bottomSize);
        return comp;
    }

    /// <summary>
    /// The values are static, so a later call overwrites what any not-yet-started or re-enabled
    /// window will use.
    /// </summary>
    public static void SetParam(string linkURL, string postData, int pointBtn, int leftSize, int topSize, int rightSize, int bottomSize)
    {
        mLinkURL = linkURL;
        mPostData = postData;
        mPointBtn = pointBtn;
        mLeftSize = leftSize;
        mTopSize = topSize;
        mRightSize = rightSize;
        mBottomSize = bottomSize;

        Debug.LogFormat("Start LinkURL:{0}  PostData:{1}", mLinkURL, mPostData);
    }

    void OnDestroy()
    {
        // Only the live instance clears the reference, so a duplicate destroyed in Awake does not
        // wipe it.
        if (mInstance == this)
        {
            mInstance = null;
        }
    }

    void OnDisable()
    {
        // Paired with the subscription in OnEnable so the handler is attached at most once per
        // enabled period.
        UIEventListener.Get(ButtonClose.gameObject).onClick -= OnClickEvent_CloseWindow;
    }

    void OnEnable()
    {
        UIEventListener.Get(ButtonClose.gameObject).onClick += OnClickEvent_CloseWindow;

        // A re-enable after the first Start rebuilds the web view with the current static
        // parameters.
        if(mStarted == true)
        {
            this.StartCoroutine("StartWebView");
        }
    }

    void Awake()
    {
        if (mInstance != null)
        {
            // A second window destroys itself, and the return keeps mInstance pointing at the
            // first one.
            UnityEngine.GameObject.Destroy(gameObject);
            return;
        }
        mInstance = this;
    }

    void Start()
    {
        mStarted = true;
        this.StartCoroutine("StartWebView");
    }

    /// <summary>
    /// 启动程序
    /// </summary>
    IEnumerator StartWebView()
    {
        // Corner value 2 hides the close button, so the page only keeps the plain top margin.
        if(mPointBtn == 2)
        {
            if (ButtonClose != null) NGUITools.SetActive(ButtonClose.gameObject, false);
            ButtonSize = mTopSize;
        }
        else
        {
            if (ButtonClose != null) NGUITools.SetActive(ButtonClose.gameObject, true);
            switch (mPointBtn)
            {
                case 0: //右上(默认)
                    // With a 40-pixel-wide button and mRightSize 10, ButtonSize is 90 and mPos is
                    // (Screen.width - 10, Screen.height - mTopSize).
                    ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mRightSize;
                    mPos = new Vector3(Screen.width - mRightSize, Screen.height - mTopSize);
                    break;
                case 1: //左上
                    ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mLeftSize;
                    mPos = new Vector3(mLeftSize, Screen.height - mTopSize);
                    break;
                // Any value other than 0, 1 or 2 is placed like the top-right default.
                default:
                    ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mRightSize;
                    mPos = new Vector3(Screen.width - mRightSize, Screen.height - mTopSize);
                    break;
            }

            if (uiCachedCamera != null)
            {
                // For a 1920-pixel-wide screen and x = 1910, this gives about 0.995; clamping
                // keeps oversized or negative margins at the screen edge.
                mPos.x = Mathf.Clamp01(mPos.x / Screen.width);
                mPos.y = Mathf.Clamp01(mPos.y / Screen.height);
                ButtonClose.transform.position = uiCachedCamera.ViewportToWorldPoint(mPos);

                // With an orthographic camera the button is moved half its size inward from the
                // corner point, and the result is rounded to whole units.
                if (uiCachedCamera.orthographic)
                {
                    Vector3 lp = ButtonClose.transform.localPosition;

                    switch (mPointBtn)
                    {
                        case 0: //右上(默认)
                            lp.x = Mathf.Round(lp.x - ButtonClose.width / 2);
                            lp.y = Mathf.Round(lp.y - ButtonClose.height / 2);
                            break;
                        case 1: //左上
                            lp.x = Mathf.Round(lp.x + ButtonClose.width / 2);
                            lp.y = Mathf.Round(lp.y - ButtonClose.height / 2);
                            break;
                        default:
                            lp.x = Mathf.Round(lp.x - ButtonClose.width / 2);
                            lp.y = Mathf.Round(lp.y - ButtonClose.height / 2);
                            break;
                    }
                    ButtonClose.transform.localPosition = lp;
                }                    
            }
        }
        // StartWebView finishes only when WebViewPlugin has finished loading.
        yield return StartCoroutine("WebViewPlugin");
    }

    /// <summary>
    /// WebViewObject
    /// </summary>
    /// <returns></returns>
    IEnumerator WebViewPlugin()
    {
        // On a restart the previous view is dropped so only the new component stays; Unity's
        // Destroy takes effect at the end of the frame.
        if (webViewObject != null)
        {
            Destroy(webViewObject);
        }
        webViewObject = this.gameObject.AddComponent<WebViewObject>();
        webViewObject.Init(
            (msg) =>
            {
                Debug.Log(string.Format("CallFromJS[{0}]", msg));
            }, false);
        // The top margin is ButtonSize rather than mTopSize, so the page starts below the strip
        // that holds the close button.
        webViewObject.SetMargins(mLeftSize, ButtonSize, mRightSize, mBottomSize);
        webViewObject.SetVisibility(true);

        RuntimePlatform platform = Application.platform;
        // Only macOS, iOS and Android go on to load a page; elsewhere the coroutine ends with an
        // empty visible view.
        if (platform != RuntimePlatform.OSXEditor && platform != RuntimePlatform.OSXPlayer
            && platform != RuntimePlatform.IPhonePlayer && platform != RuntimePlatform.Android)
        {
            yield break;
        }

        // Both http and https links load directly, with spaces encoded as %20 and a POST when a
        // body was given. mLinkURL must not be null here.
        if (mLinkURL.StartsWith("http", StringComparison.Ordinal))
        {
            //通过URL打开
            if (string.IsNullOrEmpty(mPostData) == false) { webViewObject.PostURL(mLinkURL.Replace(" ", "%20"), mPostData); }
            else { webViewObject.LoadURL(mLinkURL.Replace(" ", "%20")); }  
        }
        else
        {
            var src = System.IO.Path.Combine(Application.streamingAssetsPath, mLinkURL);
            var dst = System.IO.Path.Combine(Application.persistentDataPath, mLinkURL);
            var result = string.Empty;
            // Where the StreamingAssets path is itself a URL, as inside an Android package, it has
            // to be read through WWW instead of the file system.
            if (src.Contains("://"))
            {
                var www = new WWW(src);
                yield return www;
                result = www.text;
            }
            else
            {
                result = System.IO.File.ReadAllText(src);
            }
            // The copy is overwritten each time, and any folder named in mLinkURL must already
            // exist under the persistent data path.
            System.IO.File.WriteAllText(dst, result);

            //通过URL打开
            if (string.IsNullOrEmpty(mPostData) == false) { webViewObject.PostURL("file://" + dst.Replace(" ", "%20"), mPostData); }
            else { webViewObject.LoadURL("file://" + dst.Replace(" ", "%20")); }  
        }

        // Outside Android, installs window.Unity.call on page load, so page script can send text
        // out by navigating a temporary iframe to a unity: URL.
        if (Application.platform != RuntimePlatform.Android)
        {
            webViewObject.EvaluateJS(
                @"window.addEventListener('load', function() {" +
                "	window.Unity = {" +
                "		call:function(msg) {" +
                "			var iframe = document.createElement('IFRAME');" +
                "			iframe.setAttribute('src', 'unity:' + msg);" +
                "			document.documentElement.appendChild(iframe);" +
                "			iframe.parentNode.removeChild(iframe);" +
                "			iframe = null;" +
                "		}" +
                "	}" +
                "}, false);");
        }
    }

    public void Update()
    {
        // Escape and Home close the window the same way the button does.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Home))
        {
            OnClickEvent_CloseWindow(ButtonClose.gameObject);
        }
    }

    public void OnClickEvent_CloseWindow(UnityEngine.GameObject button)
    {
        // Cleared first, so a later OnEnable on this object does not restart the web view.
        mStarted = false;
        this.DestroyObj();
    }

}

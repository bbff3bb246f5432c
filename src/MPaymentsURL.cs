/*
 * Opens a payment page in a native web view. It posts a form-encoded order, made of amount,
 * description, player, product type and game id, to the pay URL read from the global game data.
 * The caller fills the fields through SetParam before Start runs; Start and any later re-enable
 * run StartWebView, which chains into WebViewPlugin to create the view, set its margins and load
 * the page. A pay URL that does not start with http is treated as a StreamingAssets file, copied
 * to persistent storage and loaded without the order data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameCenterSDK;

public class MPaymentsURL : MSingletonBehaviour<MPaymentsURL>
{

    public MPaymentsURL()
    {
    }

    /// <summary>
    /// 传输参数 - 游戏编号
    /// </summary>
    private static int mGamesID
    {
        // Backed by a static field, so the game id is shared by every instance, unlike the other
        // order fields.
        get { return _gamesid; }
        set { _gamesid = value; }
    }

    public string mPlayerCode
    {
        get { return _playercode; }
        set { _playercode = value; }
    }
    public int mProductID
    {
        get { return _productid; }
        set { _productid = value; }
    }
    public int mProductMoney
    {
        get { return _productmoney; }
        set { _productmoney = value; }
    }
    public string mPayRemark
    {
        get { return _payremark; }
        set { _payremark = value; }
    }

    /// <summary>
    /// Must be called before Start or a re-enable; the four edge values go straight to SetMargins.
    /// </summary>
    public void SetParam(int gamesID, string playerCode, int goodsID, int goodsMoney, string remark, int left, int top, int right, int bottom)
    {
        mGamesID = gamesID;
        mPlayerCode = playerCode;
        mProductID = goodsID;
        mProductMoney = goodsMoney;
        mPayRemark = remark;
        this.leftSize = left;
        this.topSize = top;
        this.rightSize = right;
        this.bottomSize = bottom;
    }

    // ==== WebView Plugin ====
    private WebViewObject webViewObject;
    private int leftSize;
    private int topSize;
    private int rightSize;
    private int bottomSize;


    private bool mStarted = false;

    /// <summary>
    /// The -1 defaults are what gets posted when SetParam was never called.
    /// </summary>
    private int _productid = -1;
    private int _productmoney = -1;
    private static int _gamesid = -1;
    private string _playercode;
    private string _payremark;



    void OnEnable()
    {
        
        // Re-enabling after the first Start rebuilds the view and posts the order again.
        if (mStarted == true)
        {
            this.StartCoroutine("StartWebView");
        }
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
        yield return StartCoroutine("WebViewPlugin");
    }

    /// <summary>
    /// WebViewObject
    /// </summary>
    /// <returns></returns>
    IEnumerator WebViewPlugin()
    {
        // Drops the previous view on a restart so only the newest component is kept.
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
        webViewObject.SetMargins(leftSize, topSize, rightSize, bottomSize);
        webViewObject.SetVisibility(true);

        string mURL = GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_PayURL;

        string mRemark = WWW.EscapeURL(mPayRemark);

        // With money 600, remark "gold pack", player P1, product 3 and game 7, this gives
        // total_fee=600&body=gold+pack&playerid=P1&type=3&gameid=7.
        string PostData = "total_fee=" + mProductMoney.ToString()
                + "&body=" + mRemark.ToString()
                + "&playerid=" + mPlayerCode
                + "&type=" + mProductID.ToString()
                + "&gameid=" + mGamesID.ToString();

        RuntimePlatform platform = Application.platform;
        // Only macOS, iOS and Android load the page; elsewhere the view stays empty.
        if (platform != RuntimePlatform.OSXEditor && platform != RuntimePlatform.OSXPlayer
            && platform != RuntimePlatform.IPhonePlayer && platform != RuntimePlatform.Android)
        {
            yield break;
        }

        if (mURL.StartsWith("http"))
        {
            webViewObject.PostURL(mURL.Replace(" ", "%20"), PostData);
        }
        else
        {
            var src = System.IO.Path.Combine(Application.streamingAssetsPath, mURL);
            var dst = System.IO.Path.Combine(Application.persistentDataPath, mURL);
            var result = string.Empty;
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
            System.IO.File.WriteAllText(dst, result);
            // The local-file path loads the copy with LoadURL, so PostData is not sent in this
            // branch.
            webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
        }

        // Outside Android, gives the page a window.Unity.call helper that signals through a
        // temporary iframe pointed at a unity: URL.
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

}

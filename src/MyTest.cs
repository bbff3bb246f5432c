/*
 * Serves as a test panel that wires groups of buttons to login, sharing, ad, device-query, update,
 * clipboard and payment calls on the MCallSDKFunction and MInterfaceDefault singletons. Awake sets
 * the frame rate, creates the shared MessageTips parent once, and starts SDK initialisation.
 * OnEnable and OnDisable add and remove one click handler per button array. Each handler picks its
 * action by comparing the clicked object's name against "Button0", "Button1" and so on, so
 * renaming a button changes what it does. Update also reads the T and A keys, throttled by a
 * shared timestamp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using UnityEngine;
using System.Collections;

using Debug = UnityEngine.Debug;
using GameCenterSDK;

/// <summary>
/// Gets its single instance from MSingletonBehaviour&lt;MyTest&gt;; every handler below is public
/// so the UIEventListener click delegates can point at it.
/// </summary>
public class MyTest : MSingletonBehaviour<MyTest>
{
    /// <summary>
    /// Becomes the parent of the MessageTips token manager in Awake, so it must be assigned in the
    /// scene before Awake runs.
    /// </summary>
    public GameObject UIMainWindow = null;

    /// <summary>
    /// Its value is what the Other group's Button18 copies to the clipboard.
    /// </summary>
    public UIInput InputText = null;

    /// <summary>
    /// Each array is walked in OnEnable and OnDisable by reading Length, so each must be non-null,
    /// though empty arrays and null elements are fine; within a group, each button's action depends
    /// only on its name.
    /// </summary>
    public GameObject[] ButtonWeiXin = null;
    public GameObject[] ButtonQQ = null;
    public GameObject[] ButtonAds = null;
    public GameObject[] ButtonOther = null;
    public GameObject[] ButtonZeusSDK = null;

    /// <summary>
    /// Holds the realtimeSinceStartup of the last IsRepeatedlyClick call, shared by the T and A
    /// keys.
    /// </summary>
    private float mClickTime = 0;

    #region Awake & OnDstory

    protected virtual void Awake()
    {
        // With vSyncCount left above zero, Unity ignores targetFrameRate, so this must be set
        // first for the 45 cap to apply.
        QualitySettings.vSyncCount = 0;//垂直同步，0：取消，1：每一帧都同步
        Application.targetFrameRate = 45;//每秒同步帧数，120Hz的手机，设置这个没用

        // The parent is static on MessageTips and is only created when still null, so a second
        // instance or a reload keeps the first manager and its UIMainWindow parent.
        if (MessageTips.parent == null)
        {
            MessageTips.parent = new MTokenManager<MessageTips>(UIMainWindow, Resources.Load<GameObject>("Message/MessageTips"), "Message/MessageTips");
        }

        // Initialisation is asynchronous; the callback only logs, so nothing else here waits for
        // it, and a button pressed before it completes reaches an uninitialised SDK layer.
        MInterfaceDefault.mInstance.InitInterface((bool isInitDone) =>
        {
            if (isInitDone)
            {
                Debug.LogFormat("Init SDK Done!  Server_Ver:{0}  Local_Ver:{1}", MGlobalDefine.getInstance().MGameData.Net_VersionCode, MGlobalDefine.getInstance().MGameData.Local_VersionCode);
            }
            else
            {
                Debug.LogError("Init SDK Error!");
            }
        });
    }

    /// <summary>
    /// Removes exactly the delegates OnEnable added, keeping the two symmetric so disabling and
    /// re-enabling the object never leaves a button firing its handler twice.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0, max = ButtonWeiXin.Length; i < max; i++)
        {
            if (ButtonWeiXin[i] != null)
            {
                UIEventListener.Get(ButtonWeiXin[i].gameObject).onClick -= OnClickEvent_WeiXin;
            }
        }

        for (int i = 0, max = ButtonQQ.Length; i < max; i++)
        {
            if (ButtonQQ[i] != null)
            {
                UIEventListener.Get(ButtonQQ[i].gameObject).onClick -= OnClickEvent_QQ;
            }
        }

        for (int i = 0, max = ButtonAds.Length; i < max; i++)
        {
            if (ButtonAds[i] != null)
            {
                UIEventListener.Get(ButtonAds[i].gameObject).onClick -= OnClickEvent_Ads;
            }
        }

        for (int i = 0, max = ButtonOther.Length; i < max; i++)
        {
            if (ButtonOther[i] != null)
            {
                UIEventListener.Get(ButtonOther[i].gameObject).onClick -= OnClickEvent_Other;
            }
        }

        for (int i = 0, max = ButtonZeusSDK.Length; i < max; i++)
        {
            if (ButtonZeusSDK[i] != null)
            {
                UIEventListener.Get(ButtonZeusSDK[i].gameObject).onClick -= OnClickEvent_ZeusSDK;
            }
        }
    }

    /// <summary>
    /// Runs after Awake and on every re-enable; each non-null button gets one handler chosen by
    /// which array it sits in, so the same name, such as Button0, means a different action in each
    /// group.
    /// </summary>
    void OnEnable()
    {
        for (int i = 0, max = ButtonWeiXin.Length; i < max; i++)
        {
            if (ButtonWeiXin[i] != null)
            {
                UIEventListener.Get(ButtonWeiXin[i].gameObject).onClick += OnClickEvent_WeiXin;
            }
        }

        for (int i = 0, max = ButtonQQ.Length; i < max; i++)
        {
            if (ButtonQQ[i] != null)
            {
                UIEventListener.Get(ButtonQQ[i].gameObject).onClick += OnClickEvent_QQ;
            }
        }

        for (int i = 0, max = ButtonAds.Length; i < max; i++)
        {
            if (ButtonAds[i] != null)
            {
                UIEventListener.Get(ButtonAds[i].gameObject).onClick += OnClickEvent_Ads;
            }
        }

        for (int i = 0, max = ButtonOther.Length; i < max; i++)
        {
            if (ButtonOther[i] != null)
            {
                UIEventListener.Get(ButtonOther[i].gameObject).onClick += OnClickEvent_Other;
            }
        }

        for (int i = 0, max = ButtonZeusSDK.Length; i < max; i++)
        {
            if (ButtonZeusSDK[i] != null)
            {
                UIEventListener.Get(ButtonZeusSDK[i].gameObject).onClick += OnClickEvent_ZeusSDK;
            }
        }
    }

    #endregion

    #region Start & Update

    IEnumerator Start()
    {
        yield return null;
    }

    void Update()
    {
        // GetKey is true on every frame the key is held, so without the IsRepeatedlyClick gate a
        // held T would show a tip each frame.
        if (Input.GetKey(KeyCode.T))
        {
            // Returning here also skips the A check for this frame, so a throttled T press blocks
            // A until the next frame.
            if (!IsRepeatedlyClick())
            {
                return;
            }

            Debug.Log(">>>>>>>>>>>>>>>>>>>> T");

            MessageTips.Init("Test!!!!!！", new Vector3(0, 0, 0), true);
        }
        // A shares mClickTime with T; if T passed above in the same frame, this call sees roughly
        // a frame's gap and returns false, so holding both keys logs only T.
        if (Input.GetKey(KeyCode.A))
        {
            if (!IsRepeatedlyClick())
            {
                return;
            }

            Debug.Log(">>>>>>>>>>>>>>>>>>>> A");
        }

    }

    /// <summary>
    /// 按钮点击间隔时间（0.5秒）
    /// </summary>
    private bool IsRepeatedlyClick()
    {
        bool mBool = false;

        // Every call resets the timestamp, pass or fail; for example, a press at 10.0 s after a
        // last call at 9.2 s gives 0.8, so it passes, but holding the key gives about 0.02 s on
        // the next frame and fails, so a held key acts once until released for over half a second.
        float mLastTime = Time.realtimeSinceStartup - mClickTime;
        mClickTime = Time.realtimeSinceStartup;

        // The comparison is strict, so a gap of exactly 0.5 s counts as a repeat.
        if (mLastTime > 0.5f)
        {
            mBool = true;
        }
        return mBool;
    }

    #endregion

    #region ButtonClickEvent

    /// <summary>
    /// Dispatches the WeiXin group by button name: Button0 logs in, Button1 logs out, Buttons 2 to
    /// 5 share, and Button6 opens a mini program; any other name does nothing.
    /// </summary>
    public void OnClickEvent_WeiXin(GameObject button)
    {
        if (MUtils.IsStrCompare("Button0", button.name))
        {
            Debug.Log("OnClick 微信登录!");

            // A null error means success and mInfo is read; on any error only the message is
            // logged and mInfo is not touched.
            Action<string, MDataPlayerInfo> MLoginCall = (string mError, MDataPlayerInfo mInfo) =>
            {
                if (mError == null)
                {
                    Debug.LogFormat("UserCode:{0}  Nickname:{1}  Headimg:{2}", mInfo.UnionID, mInfo.Nickname, mInfo.HeadimgURL);
                    MessageTips.Init("登录成功！欢迎" + mInfo.Nickname + "\n(" + mInfo.UnionID + ")", new Vector3(0, 0, 0), true);
                }
                else
                {
                    Debug.LogFormat("Error:{0}", mError);
                }
            };
            MCallSDKFunction.getInstance().Call_WeiXinLogin(MLoginCall);
        }
        else if (MUtils.IsStrCompare("Button1", button.name))
        {
            Debug.Log("OnClick 注销微信登录!");

            MInterfaceDefault.mInstance.WXSDKLogout();
        }
        else if (MUtils.IsStrCompare("Button2", button.name))
        {
            Debug.Log("OnClick 分享网页给微信好友!");

            // Across Buttons 2 to 5, the log lines pair mScene 0 with a friend and 1 with the
            // moments feed, and mType 0 with a webpage and 1 with an image, while mMoudle stays 0
            // for this group.
            int mMoudle = 0;
            int mScene = 0;
            int mType = 0;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            // The share callback logs whatever string comes back, including null, so a successful
            // share still prints an Error line.
            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button3", button.name))
        {
            Debug.Log("OnClick 分享网页到微信朋友圈");

            int mMoudle = 0;
            int mScene = 1;
            int mType = 0;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button4", button.name))
        {
            Debug.Log("OnClick 分享图片给微信好友!");

            int mMoudle = 0;
            int mScene = 0;
            int mType = 1;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button5", button.name))
        {
            Debug.Log("OnClick 分享图片到微信朋友圈!");

            int mMoudle = 0;
            int mScene = 1;
            int mType = 1;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button6", button.name))
        {
            Debug.Log("OnClick 拉起微信小程序");

            // Passes the three values straight to WXSDKMiniProgram with no callback, so no result
            // is reported here.
            string mMiniProgramUserName = "MINI_PROGRAM_USER_NAME";
            string mMiniProgramPath = "pages/coupon/coupon";
            int lMiniProgramType = 0;

            MInterfaceDefault.mInstance.WXSDKMiniProgram(mMiniProgramUserName, mMiniProgramPath, lMiniProgramType);
        }

    }

    /// <summary>
    /// Same name-driven scheme as the WeiXin group: Button0 logs in through Call_QQLogin with the
    /// same success and error handling, Button1 logs out, and Buttons 2 to 5 share.
    /// </summary>
    public void OnClickEvent_QQ(GameObject button)
    {
        Debug.Log("OnClick " + button.name);

        if (MUtils.IsStrCompare("Button0", button.name))
        {
            Action<string, MDataPlayerInfo> MLoginCall = (string mError, MDataPlayerInfo mInfo) =>
            {
                if (mError == null)
                {
                    Debug.LogFormat("UserCode:{0}  Nickname:{1}  Headimg:{2}", mInfo.UnionID, mInfo.Nickname, mInfo.HeadimgURL);
                    MessageTips.Init("登录成功！欢迎" + mInfo.Nickname + "\n(" + mInfo.UnionID + ")", new Vector3(0, 0, 0), true);
                }
                else
                {
                    Debug.LogFormat("Error:{0}", mError);
                }
            };
            MCallSDKFunction.getInstance().Call_QQLogin(MLoginCall);
        }
        else if (MUtils.IsStrCompare("Button1", button.name))
        {
            MInterfaceDefault.mInstance.QQSDKLogout();
        }
        else if (MUtils.IsStrCompare("Button2", button.name))
        {
            // This group differs from the WeiXin shares only by mMoudle being 1; mScene and mType
            // follow the same 0 and 1 pattern across Buttons 2 to 5.
            int mMoudle = 1;
            int mScene = 0;
            int mType = 0;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button3", button.name))
        {
            int mMoudle = 1;
            int mScene = 1;
            int mType = 0;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button4", button.name))
        {
            int mMoudle = 1;
            int mScene = 0;
            int mType = 1;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }
        else if (MUtils.IsStrCompare("Button5", button.name))
        {
            int mMoudle = 1;
            int mScene = 1;
            int mType = 1;

            string mShareURL = "http://www.game-site.example/";
            string mShareTitle = "轻松游戏，开心每一天!";
            string mShareDescription = "轻松游戏，开心每一天!";
            string mThumbImage = "0";
            string mShareExtInfo = "0";

            Action<string> MShareCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_WeiXinShare(mMoudle, mScene, mType, mShareURL, mShareTitle, mShareDescription, mThumbImage, mShareExtInfo, MShareCall);
        }

    }

    /// <summary>
    /// Buttons 0 and 1 only log; Button5 hides the banner and Button7 shows an interstitial through
    /// the GoogleAdsController singleton, which must already exist when clicked.
    /// </summary>
    public void OnClickEvent_Ads(GameObject button)
    {
        Debug.Log("OnClick " + button.name);

        if (MUtils.IsStrCompare("Button0", button.name))
        {
            Debug.Log("OnClick 加载今日头条激励广告");
        }
        else if (MUtils.IsStrCompare("Button1", button.name))
        {
            Debug.Log("OnClick 播放今日头条激励广告");
        }
        else if (MUtils.IsStrCompare("Button2", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button3", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button4", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button5", button.name))
        {
            MSingletonBehaviour<GoogleAdsController>.mInstance.BannerHide();

        }
        else if (MUtils.IsStrCompare("Button6", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button7", button.name))
        {
            MSingletonBehaviour<GoogleAdsController>.mInstance.ShowInterstitial();
        }
        else if (MUtils.IsStrCompare("Button8", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button9", button.name))
        {

        }

    }

    /// <summary>
    /// Handles the larger utility group, from location and update checks to device queries, saved
    /// login data, the clipboard, a webpage and a web payment.
    /// </summary>
    public void OnClickEvent_Other(GameObject button)
    {
        Debug.Log("OnClick " + button.name);

        if (MUtils.IsStrCompare("Button0", button.name))
        {
            Debug.Log("OnClick 获取定位信息");

            // Only a success result shows the address tip, for five seconds; on error the callback
            // does nothing.
            Action<string, MDataMapInfo> MLocationCall = (string mError, MDataMapInfo mInfo) =>
            {
                if (mError == null)
                {
                    Debug.LogFormat("Longitude:{0}  Latitude:{1}  City:{2}", mInfo.Longitude, mInfo.Latitude, mInfo.City);
                    MessageTips.Init("地址:" + mInfo.Address, new Vector3(0, 0, 0), false, 5f);
                }
            };
            MCallSDKFunction.getInstance().Call_StartLocation(MLocationCall);
        }
        else if (MUtils.IsStrCompare("Button2", button.name))
        {
            Debug.Log("OnClick 检查更新");

            // A null error means no update is needed; any error string is taken to mean an update
            // exists and starts Call_ExecuteUpdate straight away.
            Action<string> MCheckCall = (string mError) =>
            {
                if (mError == null)
                {
                    Debug.Log("已经是最新版本！");
                }
                else
                {
                    Debug.Log("执行更新下载！");
                    MCallSDKFunction.getInstance().Call_ExecuteUpdate();
                }
            };
            MCallSDKFunction.getInstance().Call_CheckUpdate(MCheckCall);
        }
        else if (MUtils.IsStrCompare("Button3", button.name))
        {
            // Downloads by folder URL plus file name, handed to ExecuteUpdateApp as two separate
            // strings.
            string mAndroidDownloadUrl = "http://203.0.113.10/lightgame/app/download/";
            string mAppFileName = "game00000000.apk";
            MInterfaceDefault.mInstance.ExecuteUpdateApp(mAndroidDownloadUrl, mAppFileName);
        }
        else if (MUtils.IsStrCompare("Button4", button.name))
        {
            string mDeviceID = MInterfaceDefault.mInstance.GetDeviceID();
            MessageTips.Init("DeviceID:" + mDeviceID, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button5", button.name))
        {
            string System_Version = MInterfaceDefault.mInstance.GetSystemVersion();
            MessageTips.Init("SystemVersion:" + System_Version, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button6", button.name))
        {
            string System_Model = MInterfaceDefault.mInstance.GetSystemModel();
            MessageTips.Init("SystemModel:" + System_Model, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button7", button.name))
        {
            string Device_Brand = MInterfaceDefault.mInstance.GetDeviceBrand();
            MessageTips.Init("DeviceBrand:" + Device_Brand, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button8", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button9", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button10", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button11", button.name))
        {
            // The tip text is chosen directly from the returned bool, "Directory is null" when it
            // is true.
            bool mBool = MInterfaceDefault.mInstance.CheckDirectory();
            MessageTips.Init(mBool == true ? "Directory is null" : "Directory is not null", new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button12", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button13", button.name))
        {
        }
        else if (MUtils.IsStrCompare("Button14", button.name))
        {
            MInterfaceDefault.mInstance.ExecuteSaveLoginInfo();
            MessageTips.Init("保存成功！", new Vector3(0, 0, 0), true);
        }
        else if (MUtils.IsStrCompare("Button15", button.name))
        {
            // Buttons 15 to 17 each call ExecuteReadLoginInfo before reading MCallSDKData's
            // PlayerInfo, so each shows the field as it stands after a fresh read rather than an
            // earlier value.
            MInterfaceDefault.mInstance.ExecuteReadLoginInfo();
            MessageTips.Init("Rememb:" + MCallSDKData.getInstance().PlayerInfo.Rememb, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button16", button.name))
        {
            MInterfaceDefault.mInstance.ExecuteReadLoginInfo();
            MessageTips.Init("LoginName:" + MCallSDKData.getInstance().PlayerInfo.LoginName, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button17", button.name))
        {
            MInterfaceDefault.mInstance.ExecuteReadLoginInfo();
            MessageTips.Init("DeviceID:" + MCallSDKData.getInstance().PlayerInfo.LoginPwd, new Vector3(0, 0, 0), false, 5f);
        }
        else if (MUtils.IsStrCompare("Button18", button.name))
        {
            // Copies whatever the InputText field holds, including an empty string.
            string mContent = InputText.value;
            Debug.Log("OnClick 复制" + mContent);
            MInterfaceDefault.mInstance.CopyToClipboard(mContent);
        }
        else if (MUtils.IsStrCompare("Button19", button.name))
        {
            // Shows the clipboard content as the tip text itself, so an empty clipboard gives an
            // empty tip.
            string mContent = MInterfaceDefault.mInstance.GetClipboardContent();
            Debug.Log("OnClick 粘贴" + mContent);
            MessageTips.Init(mContent, new Vector3(0, 0, 0), true);
        }
        else if (MUtils.IsStrCompare("Button20", button.name))
        {
            Debug.Log("OnClick 打开网页");
            // Opens the page through MOpenWebURL, not through MCallSDKFunction.
            MOpenWebURL.Init("http://www.game-site.example");
        }
        else if (MUtils.IsStrCompare("Button21", button.name))
        {
            Debug.Log("OnClick 打开支付网页");
            // The payment page opens only when validation reports a null error; otherwise a
            // one-second failure tip is shown.
            MCallSDKFunction.getInstance().Call_WebPayValidate((string mError) =>
            {
                Debug.Log(mError == null ? "PayValidate Error is null" : "PayValidate Error is not null");
                if (mError == null)
                {
                    string mPayURL = MGlobalDefine.getInstance().MGameData.Net_PayURL;
                    int total_price = 10;       //价格
                    int billAmount = 1;
                    // The remark is URL-escaped because it goes into the query string built below,
                    // while the numeric fields and player ID are used as they are.
                    string billDetail = WWW.EscapeURL("支付备注");
                    string playerID = "V10001";
                    int gameID = 1;
                    // With these values the string is "total_fee=10&body=<escaped
                    // remark>&playerid=V10001&type=1&gameid=1"; billAmount goes under the key
                    // type.
                    string MPostParams = "total_fee=" + total_price.ToString() + "&body=" + billDetail + "&playerid=" + playerID + "&type=" + billAmount.ToString() + "&gameid=" + gameID.ToString();

                    // The first argument is true here, and the URL comes from Net_PayURL in the
                    // global game data, not from a literal.
                    MCallSDKFunction.getInstance().Call_OpenWebURL(true, mPayURL, MPostParams);
                }
                else
                {
                    MessageTips.Init("支付失败，请联系客服！", new Vector3(0, 0, 0), true, 1f);
                }
            });
        }

    }

    /// <summary>
    /// Handles the ZeusSDK group: Button0 logs in through Call_SDKLogin with the same success and
    /// error handling as the other login buttons, Button1 logs out, and Buttons 2 to 5 manage
    /// reward ads and exit.
    /// </summary>
    public void OnClickEvent_ZeusSDK(GameObject button)
    {
        Debug.Log("OnClick " + button.name);

        if (MUtils.IsStrCompare("Button0", button.name))
        {
            Action<string, MDataPlayerInfo> MLoginCall = (string mError, MDataPlayerInfo mInfo) =>
            {
                if (mError == null)
                {
                    Debug.LogFormat("UserCode:{0}  Nickname:{1}  Headimg:{2}", mInfo.UnionID, mInfo.Nickname, mInfo.HeadimgURL);
                    MessageTips.Init("登录成功！欢迎" + mInfo.Nickname + "\n(" + mInfo.UnionID + ")", new Vector3(0, 0, 0), true);
                }
                else
                {
                    Debug.LogFormat("Error:{0}", mError);
                }
            };
            MCallSDKFunction.getInstance().Call_SDKLogin(MLoginCall);
        }
        else if (MUtils.IsStrCompare("Button1", button.name))
        {
            MInterfaceDefault.mInstance.ExecuteSDKLogout();
        }
        else if (MUtils.IsStrCompare("Button2", button.name))
        {
            // Loading (Button2) and playing (Button3) are separate clicks; each callback only
            // logs, so nothing here makes playing wait for loading to finish.
            Action<string> MZZAdsCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_SDKLoadAds(MZZAdsCall);
        }
        else if (MUtils.IsStrCompare("Button3", button.name))
        {
            Action<string> MZZAdsCall = (string mError) =>
            {
                Debug.LogFormat("Error:{0}", mError);
            };
            MCallSDKFunction.getInstance().Call_SDKPlayAds(MZZAdsCall);
        }
        else if (MUtils.IsStrCompare("Button4", button.name))
        {
            // Closes the reward ad without a callback, so this panel gets no confirmation.
            MInterfaceDefault.mInstance.ExecuteCloseRewardAd();
        }
        else if (MUtils.IsStrCompare("Button5", button.name))
        {
            // Calls the exit routine directly, with no confirmation step.
            MInterfaceDefault.mInstance.ExecuteSDKExit();
        }

    }

    #endregion

}

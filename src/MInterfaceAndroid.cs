/*
 * Forwards game platform requests to the Android activity Unity runs in, and routes the activity's
 * replies back to game handlers. Each outgoing request is a named Java method call on that
 * activity through JNI; a failed call is logged and yields a default value instead of throwing.
 * Replies arrive as one string that ExecuteCallBackMessage parses into a numeric code and a
 * message, then hands to the QQ, SDK, WeiXin, location or TouTiao handler singletons.
 * GetConfigureInfo fills the app IDs in MGameData asynchronously, and ExecuteInitSDK sends
 * whatever those fields hold when it runs, so it must wait for that load.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameCenterSDK;

public class MInterfaceAndroid : MInterfaceDefault
{
    /// <summary>
    /// The current Unity activity, fetched once in the constructor; every SDKCall variant invokes
    /// its methods on this object.
    /// </summary>
    private AndroidJavaObject ActivityContext = null;
    /// <summary>
    /// Set before initialization finishes, so a second InitInterface call during the first one
    /// already reports success.
    /// </summary>
    protected bool mInitDone = false;
    /// <summary>
    /// Completion handler for the configure.json request, built fresh on each GetConfigureInfo
    /// call; getConfigure_result keeps the last raw JSON text or error text.
    /// </summary>
    private Action<WWW, string> getConfigure_Action;
    private string getConfigure_result;

    public MInterfaceAndroid()
    {
        if (ActivityContext == null)
        {
            // The using block disposes only the UnityPlayer class handle; the activity object read
            // from it stays in the field.
            using (AndroidJavaClass unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                ActivityContext = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
    }

    /// <summary>
    /// Calls a Java instance method and returns its result. Any exception, such as a missing method
    /// or mismatched argument types, is logged and turns into default(T), so callers see false, 0
    /// or null. For example, a failed CheckFirstRunApk reads as false, and CheckDirectory then
    /// returns true.
    /// </summary>
    private T SDKCall<T>(String method, params object[] param)
    {
        try
        {
            return ActivityContext.Call<T>(method, param);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return default(T);
    }
    private void SDKCall(String method, params object[] param)//方法名称、方法参数类型
    {
        try
        {
            ActivityContext.Call(method, param);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }
    /// <summary>
    /// Calls a static method through the activity object's class, with the same log-and-default
    /// handling as SDKCall.
    /// </summary>
    private T SDKCallStatic<T>(String method, params object[] param)
    {
        try
        {
            return ActivityContext.CallStatic<T>(method, param);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return default(T);
    }
    private void SDKCallStatic(String method, params object[] param)//方法名称、方法参数类型
    {
        try
        {
            ActivityContext.CallStatic(method, param);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// The first call installs the reply dispatcher and passes mCallback to InitParameter. Later
    /// calls invoke mCallback with true at once. Both paths return true.
    /// </summary>
    public override bool InitInterface(Action<bool> mCallback)
    {
        if (mInitDone)
        {
            mCallback?.Invoke(true);
            return true;
        }
        else
        {
            mInitDone = true;
            MCallbackManager.InitCallback();
            // Points OnListenerCallBack at ExecuteCallBackMessage, so replies given to that
            // delegate are dispatched by the switch below.
            OnListenerCallBack = ExecuteCallBackMessage;

            MInterfaceCommon.mInstance.InitParameter(mCallback);
        }

        return true;
    }

    #region ************************ 回调事件 ************************

    /// <summary>
    /// The reply string must give "code" and "msg" keys: a missing key throws KeyNotFoundException,
    /// and a non-numeric code throws FormatException. Codes 0, 1 and any unlisted code are ignored.
    /// For example, code 13 with msg "x" goes to OnLoginFail("x"), which forwards "error".
    /// </summary>
    private void ExecuteCallBackMessage(string result)
    {
        Dictionary<string, string> mResult = MUtils.StringToDictionary(result);
        int mCallbackCode = Convert.ToInt32(mResult["code"]);
        string mCallbackMsg = mResult["msg"];
        switch (mCallbackCode)
        {
            case 0:
                {
                }
                break;
            case 1:
                {
                }
                break;
            case 12:
                {
                    OnLoginSuccess(mCallbackMsg);
                }
                break;
            // Codes 13 to 16 all count as login failure. Their message text only has to be
            // non-empty, because OnLoginFail replaces it.
            case 13:
            case 14:
            case 15:
            case 16:
                {
                    OnLoginFail(mCallbackMsg);
                }
                break;
            case 4:
                {
                    OnDownloadCancel(mCallbackMsg);
                }
                break;
            case 29:
                {
                    ActivityOnRestart();
                }
                break;
            case 47:
                {
                    OnLocationSuccess(mCallbackMsg);
                }
                break;
            case 48:
                {
                    OnLocationFail(mCallbackMsg);
                }
                break;
            // Each pair of codes reaches the same handler with the raw message, so the handler has
            // to tell the two cases apart from the message.
            case 49:
            case 50:
                {
                    OnLoadVideoAdsHandler(mCallbackMsg);
                }
                break;
            case 51:
            case 52:
                {
                    OnPlayVideoAdsHandler(mCallbackMsg);
                }
                break;
            case 45:
            case 46:
                {
                    OnShareHandler(mCallbackMsg);
                }
                break;
            default:
                break;
        }
    }

    private void ActivityOnRestart()
    {
    }

    /// <summary>
    /// An empty success message is dropped, so no login handler hears about that login.
    /// </summary>
    private void OnLoginSuccess(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }

        OnLoginState(mMessage);
    }

    /// <summary>
    /// The failure detail is discarded and every handler receives the literal "error".
    /// </summary>
    private void OnLoginFail(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }

        OnLoginState("error");
    }

    /// <summary>
    /// The login codes are shared: the answer goes to the QQ or SDK login while one runs, else to
    /// WeiXin.
    /// </summary>
    private void OnLoginState(string mMessage)
    {
        // QQ is checked before SDK, so when both RunState values are 1, only the QQ handler is
        // told.
        if (MHandlerQQ.getInstance().StateQQLogin.RunState == 1)
        {
            MHandlerQQ.getInstance().From_GetQQLoginState(mMessage);
        }
        else if (MHandlerSDK.getInstance().StateSDKLogin.RunState == 1)
        {
            MHandlerSDK.getInstance().From_GetSDKLoginState(mMessage);
        }
        else
        {
            MHandlerWeiXin.getInstance().From_GetWeiXinLoginState(mMessage);
        }
    }

    private void OnDownloadCancel(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }
    }

    /// <summary>
    /// Success and failure go to the same handler method with the raw message, so the outcome has
    /// to be read from the message itself.
    /// </summary>
    private void OnLocationSuccess(string mMessage)
    {
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }
    private void OnLocationFail(string mMessage)
    {
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }

    private void OnLoadVideoAdsHandler(string mMessage)
    {
        MHandlerTouTiao.getInstance().From_GetLoadVideoAdsState(mMessage);
    }
    private void OnPlayVideoAdsHandler(string mMessage)
    {
        MHandlerTouTiao.getInstance().From_GetPlayVideoAdsState(mMessage);
    }

    private void OnShareHandler(string mMessage)
    {
        MHandlerWeiXin.getInstance().From_GetWeiXinShareState(mMessage);
    }

    #endregion

    public override void ExecuteInitSDK()
    {
        // Six values go in a fixed order to CallInitSDK; they are the decrypted values
        // GetConfigureInfo stored, or the earlier field values if that load has not finished.
        this.SDKCall("CallInitSDK", MGlobalDefine.getInstance().MGameData.WeiXin_AppID,
                                    MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret,
                                    MGlobalDefine.getInstance().MGameData.QQ_AppID,
                                    MGlobalDefine.getInstance().MGameData.TouTiao_AppID,
                                    MGlobalDefine.getInstance().MGameData.TouTiao_AppName,
                                    MGlobalDefine.getInstance().MGameData.TouTiao_AppCode);
    }

    //Local
    public override bool GetConfigureInfo()// 初始化的参数
    {
        // Read synchronously from Java; a failed call stores 0 or null.
        MGlobalDefine.getInstance().MGameData.Local_VersionCode = SDKCall<int>("GetSysVersionCode");
        MGlobalDefine.getInstance().MGameData.Local_VersionName = SDKCall<string>("GetSysVersionName");

        // Runs when the WWW request finishes; a null error means the file was read. Fields are
        // decrypted and assigned one by one, so an exception partway through leaves the earlier
        // fields updated and the later ones unchanged. Only e.Data is logged.
        getConfigure_Action = (w3, error) =>
        {
            if (error == null)
            {
                try
                {
                    getConfigure_result = w3.text;
                    VarConfigure _var = JsonUtility.FromJson<VarConfigure>(getConfigure_result);

                    MGlobalDefine.getInstance().MGameData.WeiXin_AppID = MUtils.FileDecrypt(_var.WXAppID);
                    MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret = MUtils.FileDecrypt(_var.WXAppSecret);
                    MGlobalDefine.getInstance().MGameData.QQ_AppID = MUtils.FileDecrypt(_var.QQAppID);
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppID = MUtils.FileDecrypt(_var.TTAppID);
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppName = MUtils.FileDecrypt(_var.TTAppName);
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppCode = MUtils.FileDecrypt(_var.TTAppCode);
                }
                catch (Exception e)
                {
                    Debug.LogError("Decode Error: " + e.Data);
                }

                Debug.LogFormat("Local-> VersionCode:{0}", MGlobalDefine.getInstance().MGameData.Local_VersionCode);
                Debug.LogFormat("Local-> SDK_Identifier: {0}", MGlobalDefine.getInstance().MGameData.SDK_Identifier);
            }
            else
            {
                getConfigure_result = w3.error;
                Debug.LogError("JSON错误，Configure.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }

        };

        string urlTxt = MPlatformPathUtils.GetStreamPath() + "configure.json";
        // The request runs as a coroutine, so this returns true before the file is read; that true
        // says nothing about success.
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(urlTxt, getConfigure_Action));
        return true;
    }
    public override bool ExecuteUpdateApp(string downURL, string downName)
    {
        SDKCall("RunCheckUpdate", "Download", downURL, downName, 1);
        return true;
    }

    // 检测首次安装应用
    public override bool CheckDirectory(bool automk)
    {
        // Returns the negation of the Java result, and passes automk through. CheckFirstStartup
        // passes false.
        return !SDKCall<bool>("CheckFirstRunApk", automk, "mcBusiness");
    }
    public override bool CheckFirstStartup()
    {
        return CheckDirectory(false);
    }

    public override bool ExecuteSaveLoginInfo()
    {
        // Uses the same "mcBusiness" tag as ExecuteReadLoginInfo; the two tags must match for
        // saved values to be read back.
        SDKCall("SaveLoginInfo", "mcBusiness",
            MCallSDKData.getInstance().PlayerInfo.Rememb,
            MCallSDKData.getInstance().PlayerInfo.LoginName,
            MCallSDKData.getInstance().PlayerInfo.LoginPwd);
        return true;
    }

    public override bool ExecuteReadLoginInfo()
    {
        // On failed calls, Rememb becomes 0 and the name and password become null.
        MCallSDKData.getInstance().PlayerInfo.Rememb = SDKCall<int>("GetLoginRemember", "mcBusiness");
        MCallSDKData.getInstance().PlayerInfo.LoginName = SDKCall<string>("GetLoginUser", "mcBusiness");
        MCallSDKData.getInstance().PlayerInfo.LoginPwd = SDKCall<string>("GetLoginPassword", "mcBusiness");
        return true;
    }

    public override string GetDeviceID()
    {
        return SDKCall<string>("GetDeviceID");
    }
    public override string GetSystemVersion()
    {
        return SDKCall<string>("GetSystemVersion");
    }
    public override string GetSystemModel()
    {
        return SDKCall<string>("GetSystemModel");
    }

    public override string GetDeviceBrand()
    {
        return SDKCall<string>("GetDeviceBrand");
    }

    // LBS --------------
    public override bool ExecuteStartLocation()
    {
        Debug.Log("Execute Start Location ~~~~!");
        return this.SDKCall<bool>("StartLocation");
    }

    public override bool ExecuteCheckActivity(string packageName)
    {
        // A null or empty name returns false without calling Java; a failed Java call also gives
        // false.
        if (string.IsNullOrEmpty(packageName) || packageName.Length == 0)
        {
            return false;
        }

        if (!SDKCall<bool>("CheckActivity", packageName))
        {
            return false;
        }

        return true;
    }
    public override bool CallFuncStatusBarEnable(bool mEnable, int mAlpha)
    {
        SDKCall("SetStatusBarEnable", mEnable, mAlpha);
        return true;
    }

    // ============ Unity config ============
    public override bool ExecuteScanQrcode()
    {
        return this.SDKCall<bool>("ScanQrcode");
    }

    public override void CopyToClipboard(string mText)
    {
        SDKCall("CopyTextToClipboard", mText);
    }

    public override string GetClipboardContent()
    {
        return SDKCall<string>("GetTextFromClipboard");
    }

    // 微信分享
    public override bool WXSDKLogin()
    {
        // The argument 0 selects WeiXin and 1 selects QQ in CallUserLogin and CallUserLogout.
        // ExecuteSDKLogin calls them with no argument, which needs a Java overload without
        // parameters.
        SDKCall("CallUserLogin", 0);

        return true;
    }
    public override bool WXSDKLogout()
    {
        SDKCall("CallUserLogout", 0);

        return true;
    }
    public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName)
    {
        SDKCall("CallShare", mSharePlatform, mShareType, mShareStyle, mShareURL + "?param1=" + MGlobalDefine.getInstance().MGameData.Sys_LineID
                                          + "&param2=" + mGameID + "&param3=" + mRoomID, mShareTitle, mShareDesc, mFileName);
        return true;
    }

    public override void WXSDKMiniProgram(string mUserName, string mPath, int mType)
    {
        SDKCall("CallWXMiniProgram", mUserName, mPath, mType);
    }

    // QQSDK
    public override bool QQSDKLogin()
    {
        SDKCall("CallUserLogin", 1);
        return true;
    }
    public override bool QQSDKLogout()
    {
        SDKCall("CallUserLogout", 1);
        return true;
    }

    #region ************************ 头条视频广告 ************************
    public override bool ExecuteLoadVideoAds()
    {
        // Returns the Java result, or false if the call fails.
        return this.SDKCall<bool>("LoadVideoAds", 0);
    }
    public override bool ExecutePlayVideoAds()
    {
        return this.SDKCall<bool>("PlayVideoAds", 0);
    }
    #endregion

    #region ************************ SDK Login ************************
    public override bool ExecuteSDKLogin()
    {
        Debug.LogFormat("Execute SDK Login! {0}", ">>>>>>>>>>");
        this.SDKCall("CallUserLogin");
        return true;
    }
    public override bool ExecuteSDKLogout()
    {
        Debug.LogFormat("Execute SDK Logout! {0}", ">>>>>>>>>>");
        this.SDKCall("CallUserLogout");
        return true;
    }
    public override bool ExecuteSDKExit()
    {
        Debug.LogFormat("Execute SDK Exit! {0}", ">>>>>>>>>>");
        this.SDKCall("CallExitGame");
        return true;
    }
    #endregion

    // SDK Test
    public override int SDKTestGetNum()
    {
        // Returns 0 without calling Java.
        return 0;
    }

    #region ************************ CSJ-reward ************************
    public override bool ExecuteLoadRewardAd()
    {
        return this.SDKCall<bool>("CallLoadRewardAd");
    }

    public override bool ExecuteShowRewardAd()
    {
        return this.SDKCall<bool>("CallShowRewardAd");
    }

    public override bool ExecuteCloseRewardAd()
    {
        Debug.Log(">>>ExecuteCloseRewardAd");
        // The outcome is not read, so this reports true even if the call fails.
        this.SDKCall("CallCloseRewardAd");
        return true;
    }
    #endregion
}

/*
 * Runs the app's startup data chain and wraps platform SDK, shop and ad calls behind one lazily
 * created shared instance. InitParameter starts a coroutine that runs five rounds in order:
 * profile (server IP), line ID with the version info it chains into, local config, then SDK setup.
 * Each round polls shared MGameData fields once per frame until they are filled. Login, share and
 * location calls pass an MBaseState field to MCallSDKFunction by ref, poll its NetState, report
 * from MCallSDKData and then reset NetState to 0. The shop handlers post form data and test the
 * returned text for a success marker.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Text;
using System.Collections.Generic;
using GameCenterSDK;

public sealed class MInterfaceCommon
{
    /// <summary>
    /// Counts consecutive frames in which IsGetProfileDone found no server IP; it goes back to 0 on
    /// success or after each re-request.
    /// </summary>
    private int countErrorOfGetProfile = 0;
    /// <summary>
    /// Frame counter for the line-ID and version round, used the same way by IsGetLineIDDone.
    /// </summary>
    private int countErrorOfGetVersion = 0;

    /// <summary>
    /// Last parsed version document; each successful GetNetVersionInfo reply replaces it.
    /// </summary>
    VersionInfo _Version = new VersionInfo();
    /// <summary>
    /// Last parsed pay-validation reply from ValidatePayURL.
    /// </summary>
    ValidateState _ValidateResult = new ValidateState();

    // ===========================================================
    // Constructors
    // ===========================================================
    private MInterfaceCommon() { }
    private static readonly object _lockObject = new object();
    /// <summary>
    /// volatile, so a thread that sees a non-null _instance also sees a fully built object under
    /// the double-checked lock below.
    /// </summary>
    private static volatile MInterfaceCommon _instance;
    public static MInterfaceCommon mInstance
    {
        get
        {
            // Double-checked locking: the outer test skips the lock once the instance exists, and
            // the inner test stops two threads that both passed the outer test from each creating
            // an instance.
            if (_instance == null)
            {
                lock (_lockObject)
                {
                    if (_instance == null)
                        _instance = new MInterfaceCommon();
                }
            }
            return _instance;
        }
    }

    /// <summary>
    /// Starts the startup chain on MCoroutineUtils and returns at once. mCallback fires later with
    /// true once every round has finished. The wrapper calls it without a null check, so it must
    /// not be null.
    /// </summary>
    public void InitParameter(Action<bool> mCallback)
    {
        MCoroutineUtils.StartCoroutine(GetParameterCoroutine((bool isInitDone) => {
            mCallback(isInitDone);
        }));
    }

    private IEnumerator GetParameterCoroutine(Action<bool> mAction)
    {
        yield return new WaitForSeconds(0.05f);

        // Each round is awaited before the next starts. The line-ID round must follow the profile
        // round because the version URL it leads to is built from Sys_IPAddress.
        yield return MCoroutineUtils.StartCoroutine(RoundGetProfile());
        yield return MCoroutineUtils.StartCoroutine(RoundGetLineID());

        yield return MCoroutineUtils.StartCoroutine(RoundGetLocalConfig());
        yield return MCoroutineUtils.StartCoroutine(RoundInitSDK());

        // Reached only after all rounds end, so the flag passed is always true. A round whose
        // condition is never met keeps this coroutine waiting.
        if (mAction != null) mAction(true);
    }

    private IEnumerator RoundGetProfile()
    {
        // Issues one profile request, then checks once per frame; IsGetProfileDone re-issues the
        // request if the IP stays empty too long.
        GetProfileInformation();
        while (!IsGetProfileDone())
        {
            yield return null;
        }
    }

    private bool IsGetProfileDone()
    {
        bool isDone = false;
        // The round counts as done only when Sys_IPAddress is non-empty, which the
        // GetProfileInformation callback sets.
        if (string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Sys_IPAddress))
        {
            countErrorOfGetProfile++;
            // The counter grows once per failing frame, so the 301st failed check in a row sends a
            // new request and restarts the count; at 60 frames per second that is about five
            // seconds.
            if (countErrorOfGetProfile > 300)
            {
                GetProfileInformation();
                countErrorOfGetProfile = 0;
            }

            isDone = false;
        }
        else
        {
            countErrorOfGetProfile = 0;
            isDone = true;
        }
        return isDone;
    }

    private IEnumerator RoundGetLineID()
    {
        GetLineIDInformation();
        while (!IsGetLineIDDone())
        {
            yield return null;
        }
    }

    private bool IsGetLineIDDone()
    {
        bool isDone = false;
        // Both values must be present. Sys_LineID comes from the lineid.json callback, and
        // Net_VersionName comes from the version reply that callback chains into, so a failure
        // anywhere in that chain keeps this false.
        if (string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Sys_LineID) == false && string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Net_VersionName) == false)
        {
            countErrorOfGetVersion = 0;
            isDone = true;
        }
        else
        {
            countErrorOfGetVersion++;
            // After 301 failing frames in a row, restarts the whole chain from the line-ID file,
            // which then requests version info again.
            if (countErrorOfGetVersion > 300)
            {
                GetLineIDInformation();
                countErrorOfGetVersion = 0;
            }

            isDone = false;
        }
        return isDone;
    }

    private IEnumerator RoundGetLocalConfig()
    {
        MInterfaceDefault.mInstance.GetConfigureInfo();
        // Unlike the two rounds above, this one never re-requests; it keeps polling each frame
        // until GetConfigureInfo's results appear.
        while (!IsGetConfigDone())
        {
            yield return null;
        }
    }

    private bool IsGetConfigDone()
    {
        // Needs both a non-empty Local_VersionName and a Local_VersionCode of 1 or more; a code of
        // 0 or below counts as not loaded.
        if (string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Local_VersionName) == false && MGlobalDefine.getInstance().MGameData.Local_VersionCode > 0)
            return true;
        return false;
    }

    private IEnumerator RoundInitSDK()
    {
        MInterfaceDefault.mInstance.ExecuteInitSDK();

        // Logs the reported position only when no error string came back; errors are otherwise
        // ignored here.
        Action<string, MDataMapInfo> mCallback = (string mError, MDataMapInfo mInfo) => {
            if(mError == null)
            {
                Debug.LogFormat("Longitude:{0}  Latitude:{1}  City:{2}", mInfo.Longitude, mInfo.Latitude, mInfo.City);
            }
        };

        MCallSDKFunction.getInstance().Call_StartLocation(mCallback);

        // Creates the GoogleAdsController singleton that Execute_SDKLoadAds and Execute_SDKPlayAds
        // later reach through mInstance.
        MSingletonBehaviour<GoogleAdsController>.CreateInstance();

        // IsInitSDKDone returns true, so this loop ends on its first check without yielding.
        while (!IsInitSDKDone())
        {
            yield return null;
        }
    }

    private bool IsInitSDKDone()
    {
        return true;
    }

    public void GetProfileInformation()
    {
        // The callback field is reassigned on each call. A successful reply is decrypted with
        // MUtils.FileDecrypt, parsed as VarProfile and stored as Sys_IPAddress. On a decode error
        // or a failed request nothing is stored, so IsGetProfileDone keeps polling and later
        // re-requests.
        getProfile_Action = (WWW w3, string error) =>
        {
            if (error == null)
            {
                try
                {
                    getProfile_Result = MUtils.FileDecrypt(w3.text);
                    VarProfile v = JsonUtility.FromJson<VarProfile>(getProfile_Result);
                    MGlobalDefine.getInstance().MGameData.Sys_IPAddress = v.ipaddress;
                }
                catch (Exception e)
                {
                    Debug.LogError("Decode Error: " + e.Message);
                }
            }
            else
            {
                getLineID_Result = w3.error;
                Debug.LogError("JSON错误，webserver.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }
        };

        string mCfgprofile = "http://dl.gamecdn.example/fishhall/lightgame/n1/webserver.json";
        mCfgprofile = MUtils.URLAntiCacheRandomizer(mCfgprofile);
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(mCfgprofile, getProfile_Action));
    }

    private System.Action<WWW, string> getProfile_Action;
    private string getProfile_Result = "";

    public void GetLineIDInformation()
    {
        // Reads lineid.json from the platform stream path, decrypts and parses it, stores
        // Sys_LineID and then chains to GetNetVersionInfo with that ID. The version request
        // therefore starts only after this reply succeeds.
        getLineID_Action = (WWW w3, string error) =>
        {
            if (error == null)
            {
                try
                {
                    getLineID_Result = MUtils.FileDecrypt(w3.text);
                    VarLineID v = JsonUtility.FromJson<VarLineID>(getLineID_Result);
                    MGlobalDefine.getInstance().MGameData.Sys_LineID = v.lineID;
                    Debug.Log("LineID : " + MGlobalDefine.getInstance().MGameData.Sys_LineID);
                    GetNetVersionInfo(v.lineID);
                }
                catch (Exception e)
                {
                    Debug.LogError("Decode Error: " + e.Data);
                }
            }
            else
            {
                getLineID_Result = w3.error;
                Debug.LogError("JSON错误，LineID.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }
        };

        string strURL = MPlatformPathUtils.GetStreamPath() + "lineid.json";
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(strURL, getLineID_Action));
    }

    System.Action<WWW, string> getLineID_Action;
    private string getLineID_Result = "";

    public void GetNetVersionInfo(string mLineID)
    {
        getVersion_Action = (WWW w3, string error) =>
        {
            if (error == null)
            {
                try
                {
                    // The version reply is parsed as plain JSON; unlike the profile and line-ID
                    // files, it is not passed through FileDecrypt.
                    getVersion_Result = w3.text;
                    _Version = JsonUtility.FromJson<VersionInfo>(getVersion_Result);

                    // Fields are copied in order. If a Convert.ToInt32 throws, the catch logs the
                    // error, fields already written stay updated, and every later field keeps its
                    // old value.
                    MGlobalDefine.getInstance().MGameData.Net_VersionCode = Convert.ToInt32(_Version.VerCode);
                    MGlobalDefine.getInstance().MGameData.Net_VersionName = _Version.VerName;
                    MGlobalDefine.getInstance().MGameData.Sys_Maintenance = _Version.SysMaintenance;
                    MGlobalDefine.getInstance().MGameData.Net_DownloadURL = _Version.DownloadURL;
                    MGlobalDefine.getInstance().MGameData.Net_DownloadName = _Version.DownloadName;
                    MGlobalDefine.getInstance().MGameData.Net_SharingLinks = _Version.SharingLinks;
                    MGlobalDefine.getInstance().MGameData.Net_PayValidate = _Version.PayValidate;
                    MGlobalDefine.getInstance().MGameData.Net_PayURL = _Version.PayURL;
                    MGlobalDefine.getInstance().MGameData.Enable_Shop = Convert.ToInt32(_Version.EnableShop);
                    MGlobalDefine.getInstance().MGameData.Enable_Point = Convert.ToInt32(_Version.EnablePoint);
                    MGlobalDefine.getInstance().MGameData.Enable_Ads = Convert.ToInt32(_Version.EnableAds);
                    MGlobalDefine.getInstance().MGameData.Enable_Share = Convert.ToInt32(_Version.EnableShare);
                    MGlobalDefine.getInstance().MGameData.Enable_News = Convert.ToInt32(_Version.EnableNews);
                    MGlobalDefine.getInstance().MGameData.Enable_AppStore = Convert.ToInt32(_Version.EnableAppStore);
                    MGlobalDefine.getInstance().MGameData.SDK_Identifier = Convert.ToInt32(_Version.SDKIdentifier);
                    MGlobalDefine.getInstance().MGameData.Net_GameAssets = _Version.GameAssets;
                    MGlobalDefine.getInstance().MGameData.Net_GameID = Convert.ToInt32(_Version.GameID);
                    MGlobalDefine.getInstance().MGameData.Net_GameName = _Version.GameName;
                    MGlobalDefine.getInstance().MGameData.Net_EnableLog = Convert.ToInt32(_Version.EnableLog);
                    MGlobalDefine.getInstance().MGameData.Net_ShopServerURL = _Version.ShopServerURL;

                    // Entries are appended to AdOptionsItems; nothing here clears the list first.
                    if (_Version.AdOptions != null)
                    {
                        for (int ii = 0; ii < _Version.AdOptions.Length; ii++)
                        {
                            VarAdImageOptions options = _Version.AdOptions[ii];
                            MGlobalDefine.getInstance().MGameData.AdOptionsItems.Add(options);
                        }
                    }
                    
                }
                catch (Exception e)
                {
                    Debug.LogError("Decode Error: " + e.Data);
                }
            }
            else
            {
                getVersion_Result = w3.error;
                Debug.LogError("Version JSON错误，URL=" + w3.url + ", ERROR:" + w3.error);
                // On a failed request the chain restarts from the line-ID file, which requests
                // version info again if it succeeds.
                GetLineIDInformation();
            }
        };

        // Builds the URL from the profile's IP host plus the line ID; for example, line ID "3"
        // makes the path end in /lightgame/app/config/version3.json.
        string mServerURL = "http://" + MGlobalDefine.getInstance().MGameData.Sys_IPAddress + "/lightgame/app/config/version" + mLineID + ".json";
        mServerURL = MUtils.URLAntiCacheRandomizer(mServerURL);
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(mServerURL, getVersion_Action));
    }

    private System.Action<WWW, string> getVersion_Action;
    private string getVersion_Result = "";

    /// <summary>
    /// 启动微信登陆
    /// </summary>
    /// <param name="mCallback"></param>
    public bool Execute_WeChatLogin(Action<string, MDataPlayerInfo> mCallback)
    {
        // The state field is passed by ref, so the SDK call can write the object this coroutine
        // then polls. The method returns true before any result arrives.
        MCallSDKFunction.getInstance().Do_WeChatLogin(ref mGetWXLoginStates);
        MCoroutineUtils.StartCoroutine(WaitFor_WeiXinLoginResult(mCallback));
        return true;
    }

    private IEnumerator WaitFor_WeiXinLoginResult(Action<string, MDataPlayerInfo> mAction)
    {
        // Waits while NetState is 0. Any non-zero value ends the wait, and the outcome is then
        // judged by PlayerInfo.UnionID, not by NetState's value.
        while (mGetWXLoginStates.NetState == 0)
        {
            yield return null;
        }

        // Waits one more time, to the end of the frame, before reading MCallSDKData.
        yield return new WaitForEndOfFrame();

        // A non-empty UnionID counts as success and passes the shared PlayerInfo object; an empty
        // one reports "error!" with null.
        if (string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID) == false)
        {
            if (mAction != null)
            {
                mAction(null, MCallSDKData.getInstance().PlayerInfo);
            }
            else
            {
                Debug.LogError("Action is null");
            }
        }
        else
        {
            mAction("error!", null);
        }

        // Resetting to 0 makes the next login call wait for a fresh result instead of passing
        // straight through.
        mGetWXLoginStates.NetState = 0;
    }

    /// <summary>
    /// Each SDK call and its coroutine share one of these fields, so overlapping calls of the same
    /// kind poll the same field.
    /// </summary>
    private MBaseState mGetWXLoginStates;
    private MBaseState mWeChatShareStates;
    /// <summary>
    /// 启动微信分享
    /// </summary>
    /// <param name="sharePlatform">分享平台：0.微信好友，1.微信朋友圈</param>
    /// <param name="shareType">类型: 0.文本，1.图片，2.图文，3.频，4.小程序</param>
    /// <param name="shareStyle">样式: 0.聊天界面，1.收藏，2.指定硬盘目录下文件（完整的路径文件名）</param>
    /// <param name="shareURL">地址: shareType = 2/3，需要传一个WEB地址</param>
    /// <param name="shareTitle">标题: shareType = 2/3/4，需传标题字符串</param>
    /// <param name="shareDesc">描述: shareType = 0/2/3/4，需传描述字符串</param>
    /// <param name="gameID">用户ID</param>
    /// <param name="roomID">房间ID</param>
    /// <param name="fileName">文件: shareStyle = 2，需传入文件名，且本地硬盘存在</param>
    /// <param name="callBack"></param>
    public void Execute_WeChatShare(int sharePlatform, int shareType, int shareStyle, string shareURL, string shareTitle, string shareDesc, string gameID, string roomID, string fileName, Action<string> callBack)
    {
        // Follows the same pattern as login: the SDK call gets the state field by ref, and the
        // coroutine polls it until NetState leaves 0.
        MCallSDKFunction.getInstance().Do_WeChatShare(ref mWeChatShareStates, sharePlatform, shareType, shareStyle, shareURL, shareTitle, shareDesc, gameID, roomID, fileName);
        MCoroutineUtils.StartCoroutine(WaitFor_WeChatShareResult(callBack));
    }

    private IEnumerator WaitFor_WeChatShareResult(Action<string> mAction)
    {
        while (mWeChatShareStates.NetState == 0)
        {
            yield return null;
        }

        yield return new WaitForEndOfFrame();

        // Share success is read from the global WXShareState flag, not from the state object.
        if (MGlobalDefine.getInstance().MGameData.WXShareState)
        {
            if (mAction != null)
            {
                mAction(null);
            }
            else
            {
                Debug.LogError("Action is null");
            }
        }
        else
        {
            mAction("error!");
        }

        mWeChatShareStates.NetState = 0;
    }

    private MBaseState mStartLocationStates;
    /// <summary>
    /// 启动定位，返回离线地图字段
    /// </summary>
    /// <param name="mCallback"></param>
    public bool Execute_StartLocation(Action<string, MDataMapInfo> mCallback)
    {
        // Same polling pattern, using its own mStartLocationStates field.
        MCallSDKFunction.getInstance().Do_StartLocation(ref mStartLocationStates);
        MCoroutineUtils.StartCoroutine(WaitFor_StartLocationResult(mCallback));
        return true;
    }

    private IEnumerator WaitFor_StartLocationResult(Action<string, MDataMapInfo> mAction)
    {
        while (mStartLocationStates.NetState == 0)
        {
            yield return null;
        }

        yield return new WaitForEndOfFrame();

        // Success needs both Longitude and Latitude non-empty; City is not checked.
        if (string.IsNullOrEmpty(MCallSDKData.getInstance().MapInfo.Longitude) == false && string.IsNullOrEmpty(MCallSDKData.getInstance().MapInfo.Latitude) == false)
        {
            if (mAction != null)
            {
                mAction(null, MCallSDKData.getInstance().MapInfo);
            }
            else
            {
                Debug.LogError("Action is null");
            }
        }
        else
        {
            mAction("error!", null);
        }

        mStartLocationStates.NetState = 0;
    }

    public void ValidatePayURL(Action<int> callback = null)
    {
        // Requests Net_PayValidate, which is filled from the version reply, so this works only
        // after startup has loaded version info. The callback gets the parsed state as an int, or
        // -1 when the request fails; a parse or conversion error only logs and does not call back.
        validate_Action = (WWW w3, string error) =>
        {
            if (error == null)
            {
                try
                {
                    getValidateURL_result = w3.text;
                    _ValidateResult = JsonUtility.FromJson<ValidateState>(getValidateURL_result);

                    int code = Convert.ToInt32(_ValidateResult.state);
                    Debug.Log("Validate Pay URL State : " + code);
                    if (callback != null)
                    {
                        callback(code);
                    }

                }
                catch (Exception e)
                {
                    Debug.LogError(string.Concat(new object[]
                    {
                        "Decode Error: ",
                        e.Data
                    }));
                }
            }
            else
            {
                getValidateURL_result = w3.error;
                Debug.LogError("WWW错误，URL=" + w3.url + ", ERROR:" + w3.error);

                if (callback != null)
                {
                    callback(-1);
                }
            }
        };

        string mServerURL = MGlobalDefine.getInstance().MGameData.Net_PayValidate;
        Debug.LogFormat("Web Payments Validate URL:{0}", mServerURL);

        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(mServerURL, validate_Action));
    }

    private System.Action<WWW, string> validate_Action;
    private string getValidateURL_result = "";

    /// <summary>
    /// 商城登陆
    /// </summary>
    /// <param name="loginName"></param>
    /// <param name="loginPwd"></param>
    /// <param name="mCallback"></param>
    public void Execute_LoginHandler(string loginName, string loginPwd, Action<string> mCallback)
    {
        // Posts to shop.php under Net_ShopServerURL and takes the reply as MUtils.GetPostResult's
        // return value, so mCallback runs before this method returns.
        string httpurl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";

        Dictionary<string, string> dicParams = new Dictionary<string, string>()
        {
            { "action", "login" },
            { "loginname", loginName },
            { "passwd", loginPwd },
        };

        // Passed as the third argument to MUtils.GetPostResult along with the form fields; all
        // three shop handlers use the same value.
        string sKey = "<SHOP_SIGN_KEY>";

        string result = MUtils.GetPostResult(httpurl, dicParams, sKey);
        // The reply is URL-unescaped as UTF-8 before any test or parse.
        result = WWW.UnEscapeURL(result, Encoding.GetEncoding("utf-8"));

        // Success is a text search for "state":"1" in the reply, done before parsing; any other
        // reply is treated as failure and parsed as MLoginError for its msg.
        if (MUtils.IsContains(result, "\"state\":\"1\"", true) == true)
        {
            // Stores the login details that the coupon handlers later read for usercode, token and
            // childcode, and marks the session as online.
            MCallSDKData.getInstance().LoginInfo = MJsonHelper.Deserialize<MLoginResults>(result);
            MGlobalDefine.getInstance().MGameData.LogoutStates = 0;
            MGlobalDefine.getInstance().MGameData.IsOnlineStatus = true;
            MInterfaceDefault.mInstance.ExecuteSaveLoginInfo();
            MStartManager.SetLogoDisplay(false);
            if (mCallback != null)
            {
                mCallback(null);
            }
        }
        else
        {
            Debug.Log("登陆失败");

            MLoginError erItem = MJsonHelper.Deserialize<MLoginError>(result);
            if (mCallback != null)
            {
                mCallback(erItem.msg);
            }
        }
    }

    public void Execute_CheckCouponHandler(string mCodeInfo, Action<string, MCouponResults> mCallback)
    {
        // Depends on an earlier successful Execute_LoginHandler, because LoginInfo.playerinfo and
        // shopchild are read to build the form.
        string httpurl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";
        Dictionary<string, string> dicParams = new Dictionary<string, string>()
        {
            { "action", "checkcoupon" },
            { "usercode", MCallSDKData.getInstance().LoginInfo.playerinfo.usercode },
            { "token", MCallSDKData.getInstance().LoginInfo.playerinfo.token },
            { "childcode", MCallSDKData.getInstance().LoginInfo.shopchild.childcode },
            { "couponcode", mCodeInfo },
        };
        string sKey = "<SHOP_SIGN_KEY>";
        string result = MUtils.GetPostResult(httpurl, dicParams, sKey);
        result = WWW.UnEscapeURL(result, Encoding.GetEncoding("utf-8"));

        // Uses the same text-search success rule as login. On success the parsed result is stored
        // in CheckCouponInfo and also passed to the callback.
        if (MUtils.IsContains(result, "\"state\":\"1\"", true) == true)
        {
            MCallSDKData.getInstance().CheckCouponInfo = MJsonHelper.Deserialize<MCouponResults>(result);
            if (mCallback != null)
            {
                mCallback(null, MCallSDKData.getInstance().CheckCouponInfo);
            }
        }
        else
        {
            MCouponError erItem = MJsonHelper.Deserialize<MCouponError>(result);
            if (mCallback != null)
            {
                mCallback(erItem.msg, null);
            }
        }
    }

    public void Execute_UseCouponHandler(string mCodeInfo, Action<string> mCallback)
    {
        string httpurl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";
        Dictionary<string, string> dicParams = new Dictionary<string, string>()
        {
            { "action", "usecoupon" },
            { "usercode", MCallSDKData.getInstance().LoginInfo.playerinfo.usercode },
            { "token", MCallSDKData.getInstance().LoginInfo.playerinfo.token },
            { "childcode", MCallSDKData.getInstance().LoginInfo.shopchild.childcode },
            { "couponcode", mCodeInfo },
        };
        string sKey = "<SHOP_SIGN_KEY>";
        string result = MUtils.GetPostResult(httpurl, dicParams, sKey);
        result = WWW.UnEscapeURL(result, Encoding.GetEncoding("utf-8"));

        // Unlike the check handler, no state test is made; the parsed msg is passed back whatever
        // the outcome.
        MCouponSucceed succeed = MJsonHelper.Deserialize<MCouponSucceed>(result);
        if (mCallback != null)
        {
            mCallback(succeed.msg);
        }
    }

    private MBaseState mSDKLoginStates;
    /// <summary>
    /// SDK登陆
    /// </summary>
    /// <param name="mCallback"></param>
    public bool Execute_SDKLogin(Action<string, MDataPlayerInfo> mCallback)
    {
        // Same polling pattern as the other logins, with its own mSDKLoginStates field.
        MCallSDKFunction.getInstance().Do_SDKLogin(ref mSDKLoginStates);
        MCoroutineUtils.StartCoroutine(WaitFor_SDKLoginResult(mCallback));
        return true;
    }

    private IEnumerator WaitFor_SDKLoginResult(Action<string, MDataPlayerInfo> mAction)
    {
        while (mSDKLoginStates.NetState == 0)
        {
            yield return null;
        }

        yield return new WaitForEndOfFrame();

        // A non-empty UnionID is success, the same rule as the other login waits.
        if (string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID) == false)
        {
            if (mAction != null)
            {
                mAction(null, MCallSDKData.getInstance().PlayerInfo);
            }
            else
            {
                Debug.LogError("Action is null");
            }
        }
        else
        {
            mAction("error!", null);
        }

        mSDKLoginStates.NetState = 0;
    }

    /// <summary>
    /// 获取广告
    /// </summary>
    /// <param name="mCallback"></param>
    /// <param name="mParams"></param>
    /// <returns></returns>
    public bool Execute_SDKLoadAds(Action<string> mCallback, int mParams)
    {
        // Only mParams 0 is handled; any other value returns true without calling back. This only
        // asks whether the mediation ad is already loaded and starts no load.
        if (mParams == 0)
        {
            if (MSingletonBehaviour<GoogleAdsController>.mInstance.MadiationIsLoaded() == true)
            {
                Debug.Log("Execute_SDKLoadAds~~~~~~~");
                if (mCallback != null)
                {
                    mCallback(null);
                }
            }
            else
            {
                if (mCallback != null)
                {
                    mCallback("error!");
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 播放广告
    /// </summary>
    /// <param name="mCallback"></param>
    /// <param name="mParams"></param>
    /// <returns></returns>
    public bool Execute_SDKPlayAds(Action<string> mCallback, int mParams)
    {
        if (mParams == 0)
        {
            Debug.Log("Execute_SDKPlayAds~~~~~~~");
            // Passes the callback on to ShowRewardBasedVideo, which decides when to call it; other
            // mParams values do nothing.
            MSingletonBehaviour<GoogleAdsController>.mInstance.ShowRewardBasedVideo(mCallback);
        }
        return true;
    }

    /// <summary>
    /// QQ登陆
    /// </summary>
    /// <param name="mCallback"></param>
    public bool Execute_QQLogin(Action<string, MDataPlayerInfo> mCallback)
    {
        // Uses its own mGetQQLoginStates field, so a QQ login does not share state with the other
        // logins.
        MCallSDKFunction.getInstance().Do_QQLogin(ref mGetQQLoginStates);
        MCoroutineUtils.StartCoroutine(WaitFor_QQLoginResult(mCallback));
        return true;
    }

    private IEnumerator WaitFor_QQLoginResult(Action<string, MDataPlayerInfo> mAction)
    {
        while (mGetQQLoginStates.NetState == 0)
        {
            yield return null;
        }

        yield return new WaitForEndOfFrame();

        if (string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID) == false)
        {
            if (mAction != null)
            {
                mAction(null, MCallSDKData.getInstance().PlayerInfo);
            }
            else
            {
                Debug.LogError("Action is null");
            }
        }
        else
        {
            mAction("error!", null);
        }

        mGetQQLoginStates.NetState = 0;
    }

    private MBaseState mGetQQLoginStates;
}

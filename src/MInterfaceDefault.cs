/*
 * Declares the abstract set of platform operations, such as device info, SDK login and share, ads,
 * clipboard, config and saved login, plus a lazily created shared instance. MInterfaceCommon calls
 * it for config loading, SDK init and saving login info. The getter always builds an
 * MInterfaceAndroid, so every caller that goes through mInstance gets that subclass.
 */
using UnityEngine;

public abstract class MInterfaceDefault
{
    private static readonly object _lockObject = new object();
    /// <summary>
    /// Double-checked locking with a volatile field, as in MInterfaceCommon; the instance is
    /// created on first access.
    /// </summary>
    private static volatile MInterfaceDefault _instance;
    public static MInterfaceDefault mInstance
    {
        get
        {
            if (_instance == null)
            {
                lock (_lockObject)
                {
                    if (_instance == null)
                        _instance = new MInterfaceAndroid();
                }
            }
            return _instance;
        }
    }
    public delegate void CallbackHandler(string data);
    /// <summary>
    /// Starts as an empty lambda, so invoking it with no handler assigned does not hit a null
    /// delegate; plain assignment replaces that lambda, and += adds to it.
    /// </summary>
    public CallbackHandler OnListenerCallBack = (string a) => { };

    /// <summary>
    /// Each subclass must supply all of these. From MInterfaceCommon, only GetConfigureInfo,
    /// ExecuteInitSDK and ExecuteSaveLoginInfo are called, and their bool results are ignored
    /// there.
    /// </summary>
    public abstract bool InitInterface(System.Action<bool> mCallback);
    public abstract void ExecuteInitSDK();
    /// <summary>
    /// The config round in MInterfaceCommon keeps polling until Local_VersionName is non-empty and
    /// Local_VersionCode is positive, so an implementation has to fill those fields.
    /// </summary>
    public abstract bool GetConfigureInfo();
    public abstract bool ExecuteUpdateApp(string downURL, string downName);
    public abstract bool CheckDirectory(bool automk = false);
    public abstract bool CheckFirstStartup();
    public abstract bool ExecuteSaveLoginInfo();
    public abstract bool ExecuteReadLoginInfo();
    public abstract string GetDeviceID();
    public abstract string GetSystemVersion();
    public abstract string GetSystemModel();
    public abstract string GetDeviceBrand();
    public abstract bool ExecuteStartLocation();
    public abstract bool ExecuteCheckActivity(string packageName);
    public abstract bool CallFuncStatusBarEnable(bool mEnable, int mAlpha);
    public abstract bool ExecuteScanQrcode();
    public abstract void CopyToClipboard(string mText);
    public abstract string GetClipboardContent();

    public abstract bool WXSDKLogin();
    public abstract bool WXSDKLogout();
    public abstract bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName);
    public abstract void WXSDKMiniProgram(string mUserName, string mPath, int mType);

    public abstract bool QQSDKLogin();
    public abstract bool QQSDKLogout();

    public abstract bool ExecuteLoadVideoAds();
    public abstract bool ExecutePlayVideoAds();

    public abstract bool ExecuteSDKLogin();
    public abstract bool ExecuteSDKLogout();
    public abstract bool ExecuteSDKExit();

    public abstract bool ExecuteLoadRewardAd();
    public abstract bool ExecuteShowRewardAd();
    public abstract bool ExecuteCloseRewardAd();

    public abstract int SDKTestGetNum();
}

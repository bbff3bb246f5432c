/*
 * Acts as the front door the game calls for platform features: WeChat and QQ login, WeChat share,
 * SDK login, GPS location, app update, web pages, payment and video ads. Each Do_* method hands
 * back the matching handler's MBaseState through ref so the caller can poll NetState and RunState.
 * It returns that handler's Call_* result, which is false when the action is already pending. The
 * Call_* methods instead forward to MInterfaceCommon or MInterfaceDefault and relay the outcome
 * through a callback. The handlers' result methods all use BaseSwitchHead to mark their state
 * finished.
 */
using System;
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MCallSDKFunction
    {
        public MCallSDKFunction()
        {
        }

        public static MCallSDKFunction getInstance()
        {
            return MBaseSingleton<MCallSDKFunction>.getInstance();
        }

        #region //公用函数

        /// <summary>
        /// Used by the From_* result method of each handler class. It sets NetState to RS_SUCCESS,
        /// clears RunState and stops and disposes the timeout timer, then returns RS_SUCCESS. Each
        /// handler's success check therefore passes whenever a result arrives. NetState is set
        /// first because StopAndClearRunState does not touch it.
        /// </summary>
        public static int BaseSwitchHead(MBaseState baseState)
        {
            int runState = (int)MNetState.RS_SUCCESS;

            baseState.NetState = runState;
            baseState.StopAndClearRunState();
            baseState.NetMessage = "State";
            return runState;
        }

        #endregion

        #region //微信登录

        public bool Do_WeChatLogin(ref MBaseState state)
        {
            // The ref argument is overwritten with the handler's own MBaseState. The caller then
            // observes the live object that the later result callback updates.
            state = MHandlerWeiXin.getInstance().StateWeiXinLogin;

            //引擎调用
            return MHandlerWeiXin.getInstance().Call_WeChatLogin();
        }

        public void Call_WeiXinLogin(Action<string, MDataPlayerInfo> mCallback)
        {
            // mCallback is invoked without a null check, so a null callback throws when the native
            // result arrives.
            MInterfaceCommon.mInstance.Execute_WeChatLogin((string mError, MDataPlayerInfo mData) => {
                mCallback(mError, mData);
                return;
            });
        }

        #endregion

        #region //微信分享

        public bool Do_WeChatShare(ref MBaseState state, int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName)
        {
            // The shared WeiXin share state is handed out. While a share is pending, a second call
            // returns false.
            state = MHandlerWeiXin.getInstance().StateWeiXinShare;

            //引擎调用
            return MHandlerWeiXin.getInstance().Call_WeChatShare(mSharePlatform, mShareType, mShareStyle, mShareURL, mShareTitle, mShareDesc, mGameID, mRoomID, mFileName);
        }

        public void Call_WeiXinShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, Action<string> mCallback)
        {
            // A screenshot is taken first, and its result is sent as the image in place of a file
            // name. A null or empty screenshot skips the share and sends a failure message to
            // mCallback instead.
            MUtils.CallScreenshot((string screenshot) => {
                if (!string.IsNullOrEmpty(screenshot))
                {
                    MInterfaceCommon.mInstance.Execute_WeChatShare(mSharePlatform, mShareType, mShareStyle, mShareURL, mShareTitle, mShareDesc, mGameID, mRoomID, screenshot, mCallback);
                }
                else 
                {
                    if (mCallback != null) { mCallback("分享失败!"); }
                }
            });
        }

        #endregion

        #region //QQ登录

        public bool Do_QQLogin(ref MBaseState state)
        {
            state = MHandlerQQ.getInstance().StateQQLogin;

            //引擎调用
            return MHandlerQQ.getInstance().Call_QQLogin();
        }

        public void Call_QQLogin(Action<string, MDataPlayerInfo> mCallback)
        {
            // Same unchecked callback as the WeChat login wrapper, so mCallback must not be null.
            MInterfaceCommon.mInstance.Execute_QQLogin((string mError, MDataPlayerInfo mData) => {
                mCallback(mError, mData);
                return;
            });
        }

        #endregion

        #region //应用更新

        //应用更新
        public void Call_CheckUpdate(Action<string> mCallback)
        {
            // Both codes start at -1 in MGlobalData, so with the net code still unset no local
            // code of -1 or more is lower. Example: local 5 and net 7 give "Run Update", while
            // local 7 and net 7 give null.
            if (MGlobalDefine.getInstance().MGameData.Local_VersionCode < MGlobalDefine.getInstance().MGameData.Net_VersionCode)
            {
                if (mCallback != null)
                {
                    mCallback("Run Update");
                }
            }
            else
            {
                if (mCallback != null)
                {
                    mCallback(null);
                }
            }
        }

        //应用更新
        public bool Call_ExecuteUpdate()
        {
            // Both values are read from MGameData at call time. Empty strings are passed on to
            // ExecuteUpdateApp unchecked.
            string mDownloadURL = MGlobalDefine.getInstance().MGameData.Net_DownloadURL;
            string mDownloadName = MGlobalDefine.getInstance().MGameData.Net_DownloadName;

            return MInterfaceDefault.mInstance.ExecuteUpdateApp(mDownloadURL, mDownloadName);
        }

        #endregion

        #region //启动GPS定位

        public bool Do_StartLocation(ref MBaseState state)
        {
            state = MHandlerLocation.getInstance().StateStartLocation;
            //引擎调用
            return MHandlerLocation.getInstance().Call_StartLocations();
        }

        public void Call_StartLocation(Action<string, MDataMapInfo> mCallback)
        {
            // Same unchecked callback as the login wrappers. The location result is forwarded as
            // received.
            MInterfaceCommon.mInstance.Execute_StartLocation((string mError, MDataMapInfo mData) => {
                mCallback(mError, mData);
                return;
            });
        }

        #endregion

        #region //打开原生WebView浏览网页

        //支付宝验证
        public void Call_WebPayValidate(Action<string> mCallback)
        {
            MInterfaceCommon.mInstance.ValidatePayURL((int ValidateResult) => {
                // Only a result of exactly 1 counts as validated. Any other value reports the
                // payment-validation failure message.
                if (ValidateResult == 1)
                {
                    string alipayApk = "com.eg.android.AlipayGphone";
                    // Validation alone is not enough: the Alipay app package must also be found on
                    // the device, otherwise the callback receives an install prompt. A null
                    // argument means ready to pay.
                    if (!MInterfaceDefault.mInstance.ExecuteCheckActivity(alipayApk))
                    {
                        if (mCallback != null) { mCallback("未检测到支付宝，请先安装支付宝！"); }
                    }
                    else
                    {
                        if (mCallback != null) { mCallback(null); }
                    }
                }
                else
                {
                    if (mCallback != null) { mCallback("支付验证失败，请联系客服！"); }
                }
            });
        }

        public void Call_WebPayments(int gamesid, string playercode, int goodsid, int goodsprice, string payremark)
        {
            int param_left = 0;
            // Insets the view from the top by one twelfth of the screen height, so 1080 px gives
            // 90 px. The other edges stay at 0.
            int param_top = Screen.height / 12;
            int param_right = 0;
            int param_bottom = 0;

            MSingletonBehaviour<MPaymentsURL>.mInstance.SetParam(gamesid, playercode, goodsid, goodsprice, payremark, param_left, param_top, param_right, param_bottom);
        }
         
        //打开原生WebView浏览网页
        public void Call_OpenWebLinkURL(string weburl, string postdata = "")
        {
            // A null or empty URL returns silently without opening anything.
            if(string.IsNullOrEmpty(weburl)) { return; }

            int param_left = 0;
            // Uses the same top inset as the payment page, one twelfth of Screen.height.
            int param_top = Screen.height / 12;
            int param_right = 0;
            int param_bottom = 0;

            MSingletonBehaviour<MWebViewOpenURL>.mInstance.SetParam(weburl, postdata, param_left, param_top, param_right, param_bottom);
        }

        //打开网页
        public void Call_OpenWebURL(bool isLoadPrefab, string webUrl, string postData = "", int point = 0, int left = 0, int top = 0, int right = 0, int bottom = 0)
        {
            if(string.IsNullOrEmpty(webUrl)) { return; }
            // isLoadPrefab chooses MOpenWebURL.Init over SetParam, with identical arguments. An
            // empty URL has already been ignored above.
            if(!isLoadPrefab) 
            {
                MOpenWebURL.SetParam(webUrl, postData, point, left, top, right, bottom);
            }
            else 
            {
                MOpenWebURL.Init(webUrl, postData, point, left, top, right, bottom);
            }
        }

        #endregion

        #region //SDK微端授权

        public bool Do_SDKLogin(ref MBaseState state)
        {
            state = MHandlerSDK.getInstance().StateSDKLogin;

            //引擎调用
            return MHandlerSDK.getInstance().Call_SDKLogin();
        }

        public void Call_SDKLogin(Action<string, MDataPlayerInfo> mCallback)
        {
            // Same unchecked callback as the other login wrappers.
            MInterfaceCommon.mInstance.Execute_SDKLogin((string mError, MDataPlayerInfo mData) => {
                mCallback(mError, mData);
                return;
            });
        }

        #endregion

        #region //头条视频广告

        public void Call_SDKLoadAds(Action<string> mCallback, int mParams = 0) {
            // mParams defaults to 0 and is passed through unchanged. The wrapper only forwards the
            // error string and requires a non-null mCallback.
            Action<string> mCallbackLoad = (string mError) => {
                mCallback(mError);
                return;
            };

            MInterfaceCommon.mInstance.Execute_SDKLoadAds(mCallbackLoad, mParams);
        }

        public void Call_SDKPlayAds(Action<string> mCallback, int mParams = 0) {
            // Same pattern as loading: a non-null mCallback is required, and mParams is forwarded
            // as given.
            Action<string> mCallbackPlay = (string mError) => {
                mCallback(mError);
                return;
            };

            MInterfaceCommon.mInstance.Execute_SDKPlayAds(mCallbackPlay, mParams);
        }

        #endregion
    }
}

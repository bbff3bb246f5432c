/*
 * Runs WeChat login and WeChat share through two independent MBaseState locks, so a pending login
 * does not block a share. Login blanks the shared PlayerInfo before the native call, and its
 * result replaces PlayerInfo when no "error" appears. Share clears WXShareState first, and its
 * result sets the flag true under the same rule. Each result method releases its lock through
 * BaseSwitchHead whether or not the result is accepted.
 */
using System;
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MHandlerWeiXin
    {
        private MBaseState _stateWeiXinLogin = new MBaseState();

        public MHandlerWeiXin()
        {
        }

        public static MHandlerWeiXin getInstance()
        {
            return MBaseSingleton<MHandlerWeiXin>.getInstance();
        }

        public MBaseState StateWeiXinLogin
        {
            get { return _stateWeiXinLogin; }
            set { _stateWeiXinLogin = value; }
        }

        //微信登录
        public bool Call_WeChatLogin()
        {
            // Returns false while a login is pending or until its 15-second timeout fires.
            if (!StateWeiXinLogin.CheckCanRun())
            {
                return false;
            }

            // Clearing before the call means a failed or timed-out login leaves PlayerInfo empty
            // rather than stale.
            MCallSDKData.getInstance().PlayerInfo.UnionID = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.Nickname = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = string.Empty;

            return MInterfaceDefault.mInstance.WXSDKLogin();
        }

        //微信登录
        public void From_GetWeiXinLoginState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateWeiXinLogin) == (int)MNetState.RS_SUCCESS)
            {
                // Case-sensitive test on lowercase "error" anywhere in the text. A null resultInfo
                // throws here, after the lock is released.
                if (!resultInfo.Contains("error"))
                {
                    MDataPlayerInfo jsonResult = new MDataPlayerInfo(resultInfo);
                    MCallSDKData.getInstance().PlayerInfo = jsonResult;
                }
            }
            return;
        }

        //微信分享
        private MBaseState _stateWeiXinShare = new MBaseState();

        public MBaseState StateWeiXinShare
        {
            get { return _stateWeiXinShare; }
            set { _stateWeiXinShare = value; }
        }

        //分享画面
        public bool Call_WeChatShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName)
        {
            // A share already in progress makes this return false, leaving WXShareState as it was.
            if (!StateWeiXinShare.CheckCanRun())
            {
                return false;
            }
            // Cleared before the native share so that a failed or timed-out share reads as not
            // shared.
            MGlobalDefine.getInstance().MGameData.WXShareState = false;

            return MInterfaceDefault.mInstance.WXSDKShare(mSharePlatform, mShareType, mShareStyle, mShareURL, mShareTitle, mShareDesc, mGameID, mRoomID, mFileName);
        }

        //分享画面
        public void From_GetWeiXinShareState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateWeiXinShare) == (int)MNetState.RS_SUCCESS)
            {
                // Only a result free of lowercase "error" marks the share as done.
                if (!resultInfo.Contains("error"))
                {
                    MGlobalDefine.getInstance().MGameData.WXShareState = true;
                }
            }
            return;
        }
    }
}

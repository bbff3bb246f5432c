/*
 * Runs QQ login one request at a time. Call_QQLogin takes the MBaseState lock, blanks the shared
 * PlayerInfo and starts the native login. From_GetQQLoginState releases the lock and stores the
 * parsed player only when the result holds no "error".
 */
using System;
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MHandlerQQ
    {
        private MBaseState _stateQQLogin = new MBaseState();

        public MHandlerQQ()
        {
        }

        public static MHandlerQQ getInstance()
        {
            return MBaseSingleton<MHandlerQQ>.getInstance();
        }

        public MBaseState StateQQLogin
        {
            get { return _stateQQLogin; }
            set { _stateQQLogin = value; }
        }

        //QQ登录
        public bool Call_QQLogin()
        {
            // Returns false while a login is pending, leaving PlayerInfo untouched.
            if (!StateQQLogin.CheckCanRun())
            {
                return false;
            }

            // Clearing first means a failed or timed-out login leaves PlayerInfo empty rather than
            // stale.
            MCallSDKData.getInstance().PlayerInfo.UnionID = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.Nickname = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = string.Empty;

            return MInterfaceDefault.mInstance.QQSDKLogin();
        }

        //QQ登录
        public void From_GetQQLoginState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateQQLogin) == (int)MNetState.RS_SUCCESS)
            {
                // Contains is case-sensitive, so only lowercase "error" anywhere in the text
                // rejects it. A null resultInfo throws here, after the lock has already been
                // released.
                if (!resultInfo.Contains("error"))
                {
                    MDataPlayerInfo jsonResult = new MDataPlayerInfo(resultInfo);
                    MCallSDKData.getInstance().PlayerInfo = jsonResult;
                }
            }
            return;
        }
    }
}

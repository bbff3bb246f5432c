/*
 * Runs SDK login one request at a time. Call_SDKLogin takes the MBaseState lock, blanks the shared
 * PlayerInfo and starts the native login. From_GetSDKLoginState releases the lock and stores the
 * parsed player only when the result holds no "error".
 */
using System;
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MHandlerSDK
    {
        private MBaseState _stateSDKLogin = new MBaseState();

        public MHandlerSDK()
        {
        }

        public static MHandlerSDK getInstance()
        {
            return MBaseSingleton<MHandlerSDK>.getInstance();
        }

        public MBaseState StateSDKLogin
        {
            get { return _stateSDKLogin; }
            set { _stateSDKLogin = value; }
        }

        //SDK授权
        public bool Call_SDKLogin()
        {
            // Returns false while a login is pending, leaving PlayerInfo as it was.
            if (!StateSDKLogin.CheckCanRun())
            {
                return false;
            }

            // Clearing first means a failed or timed-out login leaves PlayerInfo empty rather than
            // holding the previous player.
            MCallSDKData.getInstance().PlayerInfo.UnionID = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.Nickname = string.Empty;
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = string.Empty;

            return MInterfaceDefault.mInstance.ExecuteSDKLogin();
        }

        //SDK授权
        public void From_GetSDKLoginState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateSDKLogin) == (int)MNetState.RS_SUCCESS)
            {
                // The check is case-sensitive, on lowercase "error" anywhere in the text. A null
                // resultInfo throws here, after the lock has been released.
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

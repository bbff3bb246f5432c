/*
 * Drives video-ad loading and playing. Each has its own MBaseState, so each has its own lock and
 * 15-second timeout, and a pending load does not block a play. Each Call_* clears its flag in
 * MGameData before the native request. The matching From_* result method releases the lock and
 * sets the flag true only when the result text contains no "error".
 */
using System;
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MHandlerTouTiao
    {
        private MBaseState _stateLoadVideoAds = new MBaseState();
        private MBaseState _statePlayVideoAds = new MBaseState();

        public MHandlerTouTiao() 
        {
        }

        public static MHandlerTouTiao getInstance()
        {
            return MBaseSingleton<MHandlerTouTiao>.getInstance();
        }

        public MBaseState StateLoadVideoAds
        {
            get { return _stateLoadVideoAds; }
            set { _stateLoadVideoAds = value; }
        }

        //创建AD
        public bool Call_LoadVideoAds()
        {
            // Returns false while a load is pending or until its timeout fires, with the flag left
            // as it was.
            if (!StateLoadVideoAds.CheckCanRun())
            {
                return false;
            }

            // Cleared before the request so that a failed or timed-out load reads as not loaded.
            MGlobalDefine.getInstance().MGameData.LoadVideoAdsState = false;

            return MInterfaceDefault.mInstance.ExecuteLoadVideoAds();
        }

        //创建AD
        public void From_GetLoadVideoAdsState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateLoadVideoAds) == (int)MNetState.RS_SUCCESS)
            {
                // Case-sensitive substring test: any occurrence of lowercase "error" keeps the
                // flag false.
                if (!resultInfo.Contains("error"))
                {
                    MGlobalDefine.getInstance().MGameData.LoadVideoAdsState = true;
                }
            }
            return;
        }

        public MBaseState StatePlayVideoAds
        {
            get { return _statePlayVideoAds; }
            set { _statePlayVideoAds = value; }
        }

        //播放AD
        public bool Call_PlayVideoAds()
        {
            if (!StatePlayVideoAds.CheckCanRun())
            {
                return false;
            }

            // Cleared first so the flag only turns true for this play's own successful result.
            MGlobalDefine.getInstance().MGameData.PlayVideoAdsState = false;

            return MInterfaceDefault.mInstance.ExecutePlayVideoAds();
        }

        //播放AD
        public void From_GetPlayVideoAdsState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StatePlayVideoAds) == (int)MNetState.RS_SUCCESS)
            {
                // Same rule as loading: lowercase "error" anywhere leaves PlayVideoAdsState false.
                // A null resultInfo throws after the lock is released.
                if (!resultInfo.Contains("error"))
                {
                    MGlobalDefine.getInstance().MGameData.PlayVideoAdsState = true;
                }
            }
            return;
        }
    }
}

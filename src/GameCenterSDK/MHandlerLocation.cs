/*
 * Runs GPS location requests one at a time. Call_StartLocations takes the MBaseState lock, blanks
 * the shared MapInfo and asks the native side to start. From_GetStartLocationState later receives
 * the result text, releases the lock and stores the parsed map info.
 */
using System.Timers;
using UnityEngine;

namespace GameCenterSDK
{
    public class MHandlerLocation
    {
        private MBaseState _stateStartLocation = new MBaseState();

        public MHandlerLocation()
        {
        }

        public static MHandlerLocation getInstance()
        {
            return MBaseSingleton<MHandlerLocation>.getInstance();
        }

        public MBaseState StateStartLocation
        {
            get { return _stateStartLocation; }
            set { _stateStartLocation = value; }
        }

        //启动GPS定位
        public bool Call_StartLocations()
        {
            // A second start while one is pending, or within 15 seconds of a silent one, returns
            // false without touching MapInfo.
            if (!_stateStartLocation.CheckCanRun())
            {
                return false;
            }

            // The fields are blanked first so that anything polling during the request never sees
            // the previous position.
            MCallSDKData.getInstance().MapInfo.Longitude = string.Empty;
            MCallSDKData.getInstance().MapInfo.Latitude = string.Empty;
            MCallSDKData.getInstance().MapInfo.City = string.Empty;
            MCallSDKData.getInstance().MapInfo.Address = string.Empty;

            return MInterfaceDefault.mInstance.ExecuteStartLocation();
        }

        //启动GPS定位
        public void From_GetStartLocationState(string resultInfo)
        {
            if (MCallSDKFunction.BaseSwitchHead(StateStartLocation) == (int)MNetState.RS_SUCCESS)
            {
                // The result text is parsed as received, with no "error" substring test, and
                // replaces the whole MapInfo object.
                MDataMapInfo jsonResult = new MDataMapInfo(resultInfo);
                MCallSDKData.getInstance().MapInfo = jsonResult;
            }
            return;
        }
    }
}

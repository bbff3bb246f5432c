/*
 * Read-only settings exposed to the Lua layer. They are a few fixed development switches, device
 * details from Unity's SystemInfo, and values read afresh on every access from the shared game
 * data returned by MGlobalDefine.getInstance().
 */
using System.Collections.Generic;
using GameCenterSDK;

namespace LuaFramework
{
    public static class Constants
    {
        #region Define Constants

        public static bool DeveloperMode
        {
            get { return false; }
        }

		public static List<string> DeveloperLuaPathList
		{
			// Returns a new empty list on each access, so anything a caller adds to it is not
			// kept.
			get { return new List<string>(); }
		}

        public static bool GameDebug
        {
            get { return false; }
        }

        public static bool IsEditor
        {
            get { return false; }
        }

        public static int Platform
        {
            // The integer value of Unity's RuntimePlatform enum.
            get { return (int)UnityEngine.Application.platform; }
        }

        public static string DeviceModel
        {
            get { return UnityEngine.SystemInfo.deviceModel; }
        }

        public static string DeviceName
        {
            get { return UnityEngine.SystemInfo.deviceName; }
        }

        public static string DeviceUniqueIdentifier
        {
            get { return UnityEngine.SystemInfo.deviceUniqueIdentifier; }
        }

		public static int VersionCode
		{
			get { return MGlobalDefine.getInstance().MGameData.Local_VersionCode; }
		}

		public static string Version
		{
			get { return MGlobalDefine.getInstance().MGameData.Local_VersionName; }
		}

		public static string LineID
		{
			get { return MGlobalDefine.getInstance().MGameData.Sys_LineID; }
		}

		public static bool ConsoleOnOff
		{
			// Any nonzero Net_EnableLog turns the console on.
			get { return MGlobalDefine.getInstance().MGameData.Net_EnableLog == 0 ? false : true; }
		}

		public static string GameAssetsUrl
		{
			get { return MGlobalDefine.getInstance().MGameData.Net_GameAssets; }
		}

		/// <summary>
		/// These enable flags are inverted: a stored 0 means the feature is on, and any other value
		/// means off, so Enable_Shop = 1 gives false.
		/// </summary>
		public static bool EnableShop
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_Shop == 0 ? true : false; }
		}
		public static bool EnablePoint
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_Point == 0 ? true : false; }
		}
		public static bool EnableAds
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_Ads == 0 ? true : false; }
		}
		public static bool EnableAppStore
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_AppStore == 0 ? true : false; }
		}
		public static bool EnableShare
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_Share == 0 ? true : false; }
		}
		public static bool EnableNews
		{
			get { return MGlobalDefine.getInstance().MGameData.Enable_News == 0 ? true : false; }
		}

		public static string SharingLinks
		{
			get { return MGlobalDefine.getInstance().MGameData.Net_SharingLinks; }
		}

		public static int SDKIdentifier
		{
			get { return MGlobalDefine.getInstance().MGameData.SDK_Identifier; }
		}

		#endregion
	}
}

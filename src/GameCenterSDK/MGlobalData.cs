/*
 * Holds game-wide settings and status as plain get/set properties with no validation or locking.
 * It stores the client and server version codes, download, sharing and payment URLs, menu
 * switches, SDK app identifiers, ad options, and result flags for video ads and WeChat share.
 * MCallSDKFunction compares the version codes and reads the download URL and name. The TouTiao and
 * WeiXin handlers clear and set the result flags. It is reached through
 * MGlobalDefine.getInstance().MGameData.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameCenterSDK
{
    public class MGlobalData
    {
        private string sys_ipaddress = string.Empty;
        private string sys_lineid = string.Empty;

        /// <summary>
        /// -1 marks an unset version. Call_CheckUpdate reports an update only when this value is
        /// strictly lower than Net_VersionCode.
        /// </summary>
        private int local_versioncode = -1;
        private string local_versionname = string.Empty;

        /// <summary>
        /// While this stays at -1, no local code of -1 or more compares lower, so no update is
        /// offered.
        /// </summary>
        private int net_versioncode = -1;
        private string net_versionname = string.Empty;

        private string sys_maintenance = string.Empty;
        /// <summary>
        /// Call_ExecuteUpdate passes this together with Net_DownloadName to ExecuteUpdateApp. Both
        /// start empty.
        /// </summary>
        private string net_downloadurl = string.Empty;
        private string net_downloadname = string.Empty;

        private string net_sharinglinks = string.Empty;
        private string net_payvalidate = string.Empty;
        private string net_payurl = string.Empty;

        //菜单开关
        private int enable_shop = 0;
        /// <summary>
        /// The menu switches are ints that default to 0. The setters enforce no range, so any int
        /// can be stored.
        /// </summary>
        private int enable_point = 0;
        private int enable_ads = 0;
        private int enable_share = 0;
        private int enable_news = 0;
        private int enable_appstore = 0;

        /// <summary>
        /// Defaults to 0. Like every property here, it is replaced directly with no check.
        /// </summary>
        private int sdk_identifier = 0;

        private string net_gameassets = string.Empty;
        /// <summary>
        /// Defaults to 0 and, like Net_EnableLog, stays there until something assigns it.
        /// </summary>
        private int net_gameid = 0;
        private string net_gamename = string.Empty;
        private int net_enablelog = 0;

        //广告
        private List<VarAdImageOptions> adoptionsitem = new List<VarAdImageOptions>();

        //视频广告播放
        private bool _loadVideoAdsState = false;
        /// <summary>
        /// Both video-ad flags are cleared by MHandlerTouTiao when a request starts. They are set
        /// true only when that request's result contains no "error", so after a timeout they stay
        /// false.
        /// </summary>
        private bool _playVideoAdsState = false;

        //微信分享
        private bool _wxShareState = false;

        //商城
        private string net_shopserverurl = string.Empty;

        /// <summary>
        /// Defaults to offline (false), with logout state 0, until assigned.
        /// </summary>
        private bool _isOnlineStatus = false;
        private int _logoutStates = 0;

        public string Sys_IPAddress
        {
            get { return sys_ipaddress; }
            set { sys_ipaddress = value; }
        }

        public string Sys_LineID
        {
            get { return sys_lineid; }
            set { sys_lineid = value; }
        }

        /// <summary>
        /// Read with Net_VersionCode by Call_CheckUpdate. The comparison is integer-only; the
        /// version name strings play no part.
        /// </summary>
        public int Local_VersionCode
        {
            get { return local_versioncode; }
            set { local_versioncode = value; }
        }

        public string Local_VersionName
        {
            get { return local_versionname; }
            set { local_versionname = value; }
        }

        public int Net_VersionCode
        {
            get { return net_versioncode; }
            set { net_versioncode = value; }
        }

        public string Net_VersionName
        {
            get { return net_versionname; }
            set { net_versionname = value; }
        }

        public string Sys_Maintenance
        {
            get { return sys_maintenance; }
            set { sys_maintenance = value; }
        }

        public string Net_DownloadURL
        {
            get { return net_downloadurl; }
            set { net_downloadurl = value; }
        }

        public string Net_DownloadName
        {
            get { return net_downloadname; }
            set { net_downloadname = value; }
        }

        public string Net_SharingLinks
        {
            get { return net_sharinglinks; }
            set { net_sharinglinks = value; }
        }

        public string Net_PayValidate
        {
            get { return net_payvalidate; }
            set { net_payvalidate = value; }
        }

        public string Net_PayURL
        {
            get { return net_payurl; }
            set { net_payurl = value; }
        }

        public int Enable_Shop
        {
            get { return enable_shop; }
            set { enable_shop = value; }
        }

        public int Enable_Point
        {
            get { return enable_point; }
            set { enable_point = value; }
        }

        public int Enable_Ads
        {
            get { return enable_ads; }
            set { enable_ads = value; }
        }

        public int Enable_Share
        {
            get { return enable_share; }
            set { enable_share = value; }
        }

        public int Enable_News
        {
            get { return enable_news; }
            set { enable_news = value; }
        }

        public int Enable_AppStore
        {
            get { return enable_appstore; }
            set { enable_appstore = value; }
        }

        public int SDK_Identifier
        {
            get { return sdk_identifier; }
            set { sdk_identifier = value; }
        }

        public string Net_GameAssets
        {
            get { return net_gameassets; }
            set { net_gameassets = value; }
        }

        public int Net_GameID
        {
            get { return net_gameid; }
            set { net_gameid = value; }
        }

        public string Net_GameName
        {
            get { return net_gamename; }
            set { net_gamename = value; }
        }

        public int Net_EnableLog
        {
            get { return net_enablelog; }
            set { net_enablelog = value; }
        }

        //广告
        public List<VarAdImageOptions> AdOptionsItems
        {
            // The list starts empty rather than null, but the setter accepts any value, including
            // null.
            get { return adoptionsitem; }
            set { adoptionsitem = value; }
        }

        public bool LoadVideoAdsState
        {
            // False while a load is pending or after a failed or timed-out load. True only after a
            // result without "error".
            get { return _loadVideoAdsState; }
            set { _loadVideoAdsState = value; }
        }

        public bool PlayVideoAdsState
        {
            get { return _playVideoAdsState; }
            set { _playVideoAdsState = value; }
        }

        public bool WXShareState
        {
            // Cleared by Call_WeChatShare before the native share. Set true by
            // From_GetWeiXinShareState only when the result lacks "error".
            get { return _wxShareState; }
            set { _wxShareState = value; }
        }

        public string Net_ShopServerURL
        {
            get { return net_shopserverurl; }
            set { net_shopserverurl = value; }
        }

        public bool IsOnlineStatus
        {
            get { return _isOnlineStatus; }
            set { _isOnlineStatus = value; }
        }

        public int LogoutStates
        {
            get { return _logoutStates; }
            set { _logoutStates = value; }
        }

        #region //扫码枪扫码

        private string _scan_code = string.Empty;

        public string Scan_Code
        {
            // Starts empty and is stored exactly as assigned, with no trimming or checking.
            get { return _scan_code; }
            set { _scan_code = value; }
        }

        #endregion

        #region //SDK参数

        /// <summary>
        /// The third-party SDK identifiers and secret are all empty strings until assigned. Nothing
        /// here validates or protects them.
        /// </summary>
        private string _weixin_appid = string.Empty;
        private string _weixin_appsecret = string.Empty;
        private string _qq_appid = string.Empty;

        private string _toutiao_appid = string.Empty;
        private string _toutiao_appname = string.Empty;
        private string _toutiao_appcode = string.Empty;

        public string WeiXin_AppID
        {
            get { return _weixin_appid; }
            set { _weixin_appid = value; }
        }

        public string WeiXin_AppSecret
        {
            get { return _weixin_appsecret; }
            set { _weixin_appsecret = value; }
        }

        public string QQ_AppID
        {
            get { return _qq_appid; }
            set { _qq_appid = value; }
        }

        public string TouTiao_AppID
        {
            get { return _toutiao_appid; }
            set { _toutiao_appid = value; }
        }

        public string TouTiao_AppName
        {
            get { return _toutiao_appname; }
            set { _toutiao_appname = value; }
        }

        public string TouTiao_AppCode
        {
            get { return _toutiao_appcode; }
            set { _toutiao_appcode = value; }
        }

        #endregion
    }
}

using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
#if UNITY_EDITOR
using UnityEditor;
#endif
using Object = UnityEngine.Object;
using Thinksea.Hash;
using System.Security.Cryptography;
using DG.Tweening;
using LuaInterface;
using BraveRix;
using BraveRix.Mob;
using UnityEngine.UI;
using GameCenterSDK;
using UnityEngine.EventSystems;
using cn.sharesdk.unity3d;
using Security;
public class MInterfaceIOS : MInterfaceDefault
{
	protected bool mInitDone = false;

	Action<WWW, string> getConfigure_Action;
	string getConfigure_result;


	#region SDK接口
	public override void ExecuteInitSDK(){
	}
	public override bool InitInterface(Action<bool> mCallback) {
		if (mInitDone == false) {
			mInitDone = true;

			//初始化回调
			MCallbackManager.InitCallback();
			OnListenerCallBack = new CallbackHandler (ExecuteCallBackMessage);

			//初始化参数
			MInterfaceCommon.mInstance.InitParameter(mCallback);
		} else {
			if (mCallback != null) {
				mCallback (true);
			}
		}
		return true;
	}
	void ExecuteCallBackMessage(string result){
		Dictionary<string, string> dic = MUtils.StringToDictionary (result);
		int mCode = Convert.ToInt32 (dic ["code"]);
		string mMessage = dic ["msg"];
		switch (mCode) {
		case 0://初始化聚合SDK成功
			break;
		case 1://初始化聚合SDK失败
			break;
		case 12://微信登录成功
			OnLoginSuccess (mMessage);
			break;
		case 13:
		case 14:
		case 15:
		case 16://微信登录失败
			OnLoginFail (mMessage);
			break;
		case 4://下载取消
			OnDownloadCancel (mMessage);
			break;
		case 29://退出成功
			break;
		case 47://获取地理位置成功
			OnLocationSuccess (mMessage);
			break;
		case 48://获取地理位置失败
			OnLocationFail (mMessage);
			break;
		case 49:	//广告加载成功
		case 50:		//广告加载失败
			OnLoadVideoAdsHandler (mMessage);
			break;
		case 51:	//广告播放成功
		case 52:		//广告播放失败
			OnPlayVideoAdsHandler (mMessage);
			break;
		default:
			break;
		}
	}
	void OnLoginSuccess(string mMessage){
		if (string.IsNullOrEmpty (mMessage)) {
			return;
		}
		MHandlerWeiXin.getInstance ().From_GetWeiXinLoginState (mMessage);
	}
	void OnLoginFail(string mMessage){
		if (string.IsNullOrEmpty (mMessage)) {
			return;
		}
		MHandlerWeiXin.getInstance ().From_GetWeiXinLoginState ("error");
	}
	void OnDownloadCancel(string mMessage){
		if (string.IsNullOrEmpty (mMessage)) {
			return;
		}

	}
	void OnLocationSuccess(string mMessage){
		MHandlerLocation.getInstance ().From_GetStartLocationState (mMessage);
	}
	void OnLocationFail(string mMessage){
		MHandlerLocation.getInstance ().From_GetStartLocationState (mMessage);
	}
	void OnLoadVideoAdsHandler(string mMessage){

		MHandlerTouTiao.getInstance ().From_GetLoadVideoAdsState (mMessage);
	}
	void OnPlayVideoAdsHandler(string mMessage){

		MHandlerTouTiao.getInstance ().From_GetPlayVideoAdsState (mMessage);
	}
	public override bool GetConfigureInfo(){
		getConfigure_Action = delegate(WWW w3, string error) {
			if (error == null) {
				//获取远程配置
				try {
					getConfigure_result = w3.text;
					VarConfigure mConfigure = JsonUtility.FromJson<VarConfigure>(getConfigure_result);
					MGlobalDefine.getInstance().MGameData.Local_VersionCode = Convert.ToInt32(mConfigure.versionCode);
					MGlobalDefine.getInstance().MGameData.Local_VersionName = mConfigure.versionName;
					MGlobalDefine.getInstance().MGameData.WeiXin_AppID = MUtils.FileDecrypt(mConfigure.WXAppID);
					MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret = MUtils.FileDecrypt(mConfigure.WXAppSecret);
					MGlobalDefine.getInstance().MGameData.QQ_AppID = MUtils.FileDecrypt(mConfigure.QQAppID);
					MGlobalDefine.getInstance().MGameData.TouTiao_AppID = MUtils.FileDecrypt(mConfigure.TTAppID);
					MGlobalDefine.getInstance().MGameData.TouTiao_AppName = MUtils.FileDecrypt(mConfigure.TTAppName);
					MGlobalDefine.getInstance().MGameData.TouTiao_AppCode = MUtils.FileDecrypt(mConfigure.TTAppCode);
				} catch (Exception ex) {
					Debug.LogError("Decode Error: " + ex.Data);
				}

				Debug.LogFormat("Local-> VersionCode:{0}", MGlobalDefine.getInstance().MGameData.Local_VersionCode);
				Debug.LogFormat("Local-> SDK_Identifier: {0}", MGlobalDefine.getInstance().MGameData.SDK_Identifier);
			} else {
				getConfigure_result = w3.error;
				Debug.LogError("JSON错误，Configure.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
			}
		};
		string fileURL = MPlatformPathUtils.GetStreamPath() + "configure.json";
		MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(fileURL, getConfigure_Action));
		return true;
	}
	public override bool ExecuteUpdateApp(string downURL, string downName){
		return true;
	}
	public override bool CheckDirectory(bool automk) {
		return true;
	}
	public override bool CheckFirstStartup () {
		return true;
	}
	public override bool ExecuteSaveLoginInfo () {
		PlayerPrefs.SetInt("remember", MCallSDKData.getInstance().PlayerInfo.Rememb);
		PlayerPrefs.SetString("loginname", MCallSDKData.getInstance().PlayerInfo.LoginName);
		PlayerPrefs.SetString("password", MCallSDKData.getInstance().PlayerInfo.LoginPwd);
		return true;
	}
	public override bool ExecuteReadLoginInfo () {
		MCallSDKData.getInstance().PlayerInfo.Rememb = PlayerPrefs.GetInt("remember");
		MCallSDKData.getInstance().PlayerInfo.LoginName = PlayerPrefs.GetString("loginname");
		MCallSDKData.getInstance().PlayerInfo.LoginPwd = PlayerPrefs.GetString("password");
		return true;
	}
	public override string GetDeviceID () {
		return null;
	}
	public override string GetSystemVersion () {
		return null;
	}
	public override string GetSystemModel () {
		return null;
	}
	public override string GetDeviceBrand () {
		return null;
	}
	public override bool ExecuteStartLocation () {
		MobSDK.Instance.StartLocation ();
		return true;
	}
	public override bool ExecuteCheckActivity(string packageName){
		if (string.IsNullOrEmpty(packageName) || packageName.Length==0) {
			return false;
		}
		return true;
	}
	public override bool CallFuncStatusBarEnable(bool mEnable,int mAlpha){
		return true;
	}
	public override bool ExecuteScanQrcode () {
		return true;
	}
	public override void CopyToClipboard (string mText) {
		Debug.Log ("OnClickEvent >>>>>>> CopyToClipboard");
	}
	public override string GetClipboardContent () {
		Debug.Log ("OnClickEvent >>>>>>> GetClipboardContent");
		return null;
	}
	public override bool WXSDKLogin () {
		//微信SDK登录
		MobSDK.Instance.Authorize ();
		return true;
	}
	public override bool WXSDKLogout () {
		return true;
	}
	public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName) {
		if (mShareStyle == 0) {
			string mURL = MGlobalDefine.getInstance ().MGameData.Net_SharingLinks + "?param1=" + MGlobalDefine.getInstance ().MGameData.Sys_LineID + "&param2=" + mGameID + "&param3=" + mRoomID;
			ShareContent mData = MobSDK.Instance.StructureShareContent(mShareTitle, mShareDesc, mFileName, mURL);
			if (mShareType == 0) {
				MobSDK.Instance.ExecuteShareContent (PlatformType.WeChat, mData);
			}else if (mShareType == 1) {
				MobSDK.Instance.ExecuteShareContent (PlatformType.WeChatMoments, mData);
			}
		} else {
			ShareContent mData = MobSDK.Instance.StructureShareImgContent(mFileName);
			if (mShareType == 0) {
				MobSDK.Instance.ExecuteShareContent (PlatformType.WeChat, mData);
			}else if (mShareType == 1) {
				MobSDK.Instance.ExecuteShareContent (PlatformType.WeChatMoments, mData);
			}
		}
		return true;
	}
	public override void WXSDKMiniProgram(string mUserName, string mPath, int mType) {
		//平台：ShareSDK
		MobSDK.Instance.OpenWeChatMiniProgram (mUserName, mPath);
	}
	public override bool QQSDKLogin () {
		return true;
	}
	public override bool QQSDKLogout () {
		return true;
	}
	public override bool ExecuteLoadVideoAds () {
		Debug.Log ("OnClickEvent >>>>>>> ExecuteLoadVideoAds");
		return true;
	}
	public override bool ExecutePlayVideoAds () {
		Debug.Log ("OnClickEvent >>>>>>> ExecuteLoadVideoAds");
		return true;
	}
	#region SplitMethod
	public override bool ExecuteSDKLogin() {
		
		return true;
	}
	public override bool ExecuteSDKLogout() {
		return true;
	}
	public override bool ExecuteSDKExit(){
		return true;
	}
	public override bool ExecuteLoadRewardAd(){
		return true;
	}
	public override bool ExecuteShowRewardAd(){
		return true;
	}
	public override bool ExecuteCloseRewardAd(){
		return true;
	}
	#endregion
	#region 公用方法
	public override int SDKTestGetNum(){
		Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
		return 1;
	}
	#endregion
	#endregion
}

using System;
using System.Text;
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
using UnityEngine.UI;
using GameCenterSDK;
using UnityEngine.EventSystems;

public class MInterfaceWindows : MInterfaceDefault
{
	protected bool mInitDone = false;

	Action<WWW, string> getConfigure_Action;
	string getConfigure_result;


	#region SDK接口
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
	}
	public override void ExecuteInitSDK(){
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
		Debug.LogError ("执行下载更新版本！");
		return true;
	}
	public override bool CheckDirectory(bool automk) {
		if (automk == false) {//只检查
			if (PlayerPrefs.HasKey ("mcBusiness") == false) {
				return true;
			}
		} else {//第一次创立
			if (PlayerPrefs.HasKey ("mcBusiness") == false) {
				PlayerPrefs.SetInt ("mcBusiness", 1);
			}
		}
		return false;
	}
	public override bool CheckFirstStartup () {
		return CheckDirectory(false);
	}
	public override bool ExecuteSaveLoginInfo () {
		CheckDirectory (true);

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
		string mMessage = "longitude={113.000000};latitude={23.0000};city={广州市};adress={示例省示例市示例区示例路1号}";
		MHandlerLocation.getInstance ().From_GetStartLocationState (mMessage);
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
	}
	public override string GetClipboardContent () {
		return null;
	}
	public override bool WXSDKLogin () {
		//微信SDK登录
		Debug.Log("Windows WXSDKLogin");
		string mLoginState = "unionid={testUnionId0000000000000001};nickname={测试玩家};sex={1};headimgurl={http://avatar.example/test/132}";
		MHandlerWeiXin.getInstance ().From_GetWeiXinLoginState (mLoginState);
		return true;
	}
	public override bool WXSDKLogout () {
		return true;
	}
	public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName) {
		MHandlerWeiXin.getInstance ().From_GetWeiXinShareState ("error");
		return true;
	}
	public override void WXSDKMiniProgram(string mUserName, string mPath, int mType) {

	}
	public override bool QQSDKLogin () {
		return true;
	}
	public override bool QQSDKLogout () {
		return true;
	}
	public override bool ExecuteLoadVideoAds () {
		MHandlerTouTiao.getInstance ().From_GetLoadVideoAdsState ("error");
		return true;
	}
	public override bool ExecutePlayVideoAds () {
		MHandlerTouTiao.getInstance ().From_GetPlayVideoAdsState ("error");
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
		return 0;
	}
	#endregion
	#endregion
}

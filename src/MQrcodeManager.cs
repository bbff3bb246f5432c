/*
 * Shows a QR-scanning panel under the main window, decodes camera frames and hands the first
 * decoded text to a caller's callback before closing. Init builds or reuses a token manager, adds
 * one panel and passes the callback through SetParam, which clears the stored scan code, turns the
 * torch off and starts decoding. The callback sits in a static field, so each Init replaces the
 * earlier one. The Start, Stop and Reset buttons run a separate mode that writes results to a
 * label and keeps the panel open.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LuaInterface;
using Object = UnityEngine.Object;
using BraveRix;
using UnityEngine.UI;
using GameCenterSDK;
using UnityEngine.EventSystems;

public class MQrcodeManager: MTokenUtils
{
	public GameObject BtnBackHome;
	public GameObject BtnTorch;
	public GameObject BtnStart;
	public GameObject BtnStop;
	public GameObject BtnReset;
	public UITexture TetureCam;
	public UILabel dataLabel;
	public UISprite torchImage;

	/// <summary>
	/// Mirrors the torch state shown on torchImage and is flipped after each torch click.
	/// </summary>
	private bool isTorchOn;

	#region GObject
	private static Action<string> doneDelegate = null;
	public static MQrcodeManager mInstance{ get; private set; }
	public static MTokenManager<MQrcodeManager> parent;
	public static MQrcodeManager Init(Action<string> callback=null){
		// The manager is created on the first call only and then reused; it places panels under
		// the object named MainWindow.
		if (parent == null) parent = new MTokenManager<MQrcodeManager> (GameObject.Find ("MainWindow"), GetPrefab (null, "Main/Panel_Qrcode"), "Main/Panel_Qrcode");
		MQrcodeManager mBase = parent.Add (0, 0, 0, 0);
		// If the manager returns no panel, the caller gets null and no scan starts.
		if (mBase == null) {
			return null;
		}
		mBase.SetParam (callback);
		return mBase;
	}
	public void SetParam(Action<string> mCallback){
		doneDelegate = mCallback;
		RefreshDisplay ();
	}
	void OnDestroy(){
		if (mInstance == this)
			mInstance = null;
	}
	void OnDisable() {
		if (BtnBackHome != null)
			UIEventListener.Get (BtnBackHome.gameObject).onClick -= OnClickEvent_BackHome;
		if (BtnTorch != null)
			UIEventListener.Get (BtnTorch.gameObject).onClick -= OnClickEvent_Torch;
		if (BtnStart != null)
			UIEventListener.Get (BtnStart.gameObject).onClick -= OnClickEvent_Start;
		if (BtnStop != null)
			UIEventListener.Get (BtnStop.gameObject).onClick -= OnClickEvent_Stop;
		if (BtnReset != null)
			UIEventListener.Get (BtnReset.gameObject).onClick -= OnClickEvent_Reset;
	}
	void OnEnable() {
		if (BtnBackHome != null)
			UIEventListener.Get (BtnBackHome.gameObject).onClick += OnClickEvent_BackHome;
		if (BtnTorch != null)
			UIEventListener.Get (BtnTorch.gameObject).onClick += OnClickEvent_Torch;
		if (BtnStart != null)
			UIEventListener.Get (BtnStart.gameObject).onClick += OnClickEvent_Start;
		if (BtnStop != null)
			UIEventListener.Get (BtnStop.gameObject).onClick += OnClickEvent_Stop;
		if (BtnReset != null)
			UIEventListener.Get (BtnReset.gameObject).onClick += OnClickEvent_Reset;
	}
	void Awake() {
		// Only the first live instance is kept; any later one destroys its own game object.
		if (mInstance != null)
			GameObject.Destroy (this.gameObject);
		else 
			mInstance = this;
	}
	void RefreshDisplay(){
		MGlobalDefine.getInstance ().MGameData.Scan_Code = null;
		//打开相机
		UISprite torch = this.torchImage.GetComponent<UISprite> ();
		if (torch != null) {
			torch.spriteName = "unchecked";
			torch.Update ();
		}
		QRCode.ToggleTorch(false);
		// The panel closes right after the first result, so the callback fires at most once per
		// scan from here.
		QRCode.StartScanDecode(TetureCam, delegate( String dataText ) {
			if(doneDelegate!=null){
				doneDelegate(dataText);
			}
			Vanish();
		});
	}
	public override void Vanish() {
		QRCode.StopScanDecode ();
		base.Vanish();
	}
	#endregion

	#region UGUI
	public void OnClickEvent_BackHome(GameObject button) {
		if(doneDelegate!=null){
			// Null tells the caller the user left without a result; the main panel is then
			// reopened.
			doneDelegate(null);
		}
		MMainManager.Init();
		Vanish();
	}
	public void OnClickEvent_Torch(GameObject button) {
		if (isTorchOn) {
			UISprite torch = this.torchImage.GetComponent<UISprite> ();
			if (torch != null) {
				torch.spriteName = "unchecked";
				torch.Update ();
			}
			QRCode.ToggleTorch (false);
		} else {
			UISprite torch = this.torchImage.GetComponent<UISprite> ();
			if (torch != null) {
				torch.spriteName = "check";
				torch.Update ();
			}
			QRCode.ToggleTorch (true);
		}
		isTorchOn = !isTorchOn;
	}
	public void OnClickEvent_Start(GameObject button) {
		// Clears any earlier result and hides the reset button, which reappears once a new code is
		// read.
		OnClickEvent_Reset (BtnReset.gameObject);
		QRCode.StartScanDecode(TetureCam, delegate( String dataText ) {
			this.dataLabel.text = dataText;
			BtnReset.gameObject.SetActive(true);
		});
	}
	public void OnClickEvent_Stop(GameObject button) {
		QRCode.StopScanDecode ();
		BtnReset.gameObject.SetActive (false);
	}
	public void OnClickEvent_Reset(GameObject button) {
		QRCode.ResetScanDecode ();
		this.dataLabel.text = string.Empty;
		BtnReset.gameObject.SetActive (false);
	}
	#endregion
}

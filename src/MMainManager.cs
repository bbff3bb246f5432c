/*
 * Main panel with logout and coupon scanning. CallScanWindow opens MQrcodeManager and stores a
 * non-empty code in MGameData.Scan_Code. Execute_CheckCouponHandler then checks it: a valid coupon
 * opens MWriteOffManager and an error opens MErrorCode. Confirming on that panel asks again
 * through MessageDialog. Execute_UseCouponHandler then redeems the stored Scan_Code, shows the
 * reply in MessageTips and calls Init again. Panels come from an MTokenManager pool made on the
 * first Init, and Awake keeps one mInstance.
 */
using UnityEngine;
using GameCenterSDK;
using ZXing;

/// <summary>
/// 登录面.
/// </summary>
public class MMainManager : MTokenUtils 
{
	#region Initialize Methods
	
	public static MTokenManager<MMainManager> parent = null;
	
	public static MMainManager mInstance { get; private set; }
	
	/// <summary>
	/// The first call makes the pool, under MainWindow, from the Main/Panel_Main prefab.
	/// </summary>
	public static MMainManager Init()
	{
		if ( parent == null ) parent = new MTokenManager<MMainManager>( GameObject.Find( "MainWindow" ), GetPrefab( null, "Main/Panel_Main" ), "Main/Panel_Main" );
        MMainManager result = parent.Add( 0f, 0f, 0f, 0f );
        if( result == null )
        {
            return null;
        }
		result.SetParam();
		return result;
	}
	
	public void SetParam()
	{
		RefreshDisplay();
	}
	
	void OnDestroy()
	{
		if( mInstance == this )
		{
			mInstance = null;
		}
	}
	
	#endregion
	
	#region Public Variables
	
    public GameObject BtnLogout;
    public GameObject BtnScanCode;

	#endregion

	#region Private Variables
    
    private static System.Action<string> hco;

	#endregion


	#region Class Methods
	
	void OnDisable()
	{
        if ( BtnLogout != null )
		{
			UIEventListener.Get( BtnLogout.gameObject ).onClick -= OnClickEvent_Logout;
		}
		if ( BtnScanCode != null )
		{
			UIEventListener.Get( BtnScanCode.gameObject ).onClick -= OnClickEvent_ScanCode;
		}
	}
	
	void OnEnable()
	{
        if ( BtnLogout != null )
		{
			UIEventListener.Get( BtnLogout.gameObject ).onClick += OnClickEvent_Logout;
		}
		if ( BtnScanCode != null )
		{
			UIEventListener.Get( BtnScanCode.gameObject ).onClick += OnClickEvent_ScanCode;
		}
	}
	
	void Awake ()
	{
		// A second copy destroys itself, so only the first live panel is reachable through
		// mInstance until OnDestroy clears it.
		if( mInstance != null )
		{
            Destroy( gameObject );
			return;
		}
		mInstance = this;
	}
	
	void Start ()
	{
		
	}
	
	private void RefreshDisplay()
	{
        
	}
	
    public override void Vanish()
    {
        base.Vanish();
    }

	public void OnClickEvent_Logout( GameObject button )
	{
		MessageDialog.Show ( "您是否要注销吗?", string.Empty, 0, MessageDialogEnum.Style.OkAndCancel, OnResult_LogoutGameEvent ); 
	}

	public void OnClickEvent_ScanCode( GameObject button )
	{
        CallScanWindow();
		// The panel hides once the scanner opens, and Init from the error, write-off or redeem
		// paths can bring it back.
		Vanish();
	}

	void OnResult_LogoutGameEvent( MessageDialogEnum.Result result )
	{
		if ( result == MessageDialogEnum.Result.Ok )
		{
			LogoutToResetData();
		}
	}
	
	public void LogoutToResetData()
	{
        MGlobalDefine.getInstance().MGameData.IsOnlineStatus = false;
        MGlobalDefine.getInstance().MGameData.LogoutStates = 1;
		MGlobalController.ExecuteStep( GameStates.STATE_INIT );
        Vanish();
	}
    
    public void CallScanWindow()
    {
        System.Action<string> result = delegate ( string mReturns )
		{
            // A null or empty scan result ends the chain here, and no panel is opened by this
            // code.
            if( !string.IsNullOrEmpty( mReturns ) )
            {
                MGlobalDefine.getInstance().MGameData.Scan_Code = mReturns;
                CheckScanCodeInfo( MGlobalDefine.getInstance().MGameData.Scan_Code );
            }
        };
        MQrcodeManager.Init( result );
    }
    
    /// <summary>
    /// 查询优惠卷信息.
    /// </summary>
    /// <param name="codeInfo"></param>
    private void CheckScanCodeInfo( string codeInfo )
    {
		System.Action<string,MCouponResults> result = delegate( string mError, MCouponResults mCouponInfo )
		{
			// A null error string means success. Any non-null text, even an empty one, goes to the
			// error panel.
			if( mError == null )
			{
				MWriteOffManager.Init( mCouponInfo, OnClickResult );
			}
			else
			{
				MErrorCode.Init( mError );
			}
		};
		MInterfaceCommon.mInstance.Execute_CheckCouponHandler( codeInfo, result );
    }
    
    /// <summary>
	/// 请求核销优惠券.
	/// </summary>
    private void OnClickResult( RadioButtons.Result result )
	{
		if ( result == RadioButtons.Result.CONFIRMED )
		{
			MessageDialog.Show ( "您是否确认核销该优惠券?", string.Empty, 0, MessageDialogEnum.Style.OkAndCancel, OnResult_ConfirmCoupon ); 
		}
		else
		{
			// Cancelling on the write-off panel goes back to the scanner. That panel calls
			// DestroyObj on itself after this callback returns.
			CallScanWindow();
		}
	}
	
	void OnResult_ConfirmCoupon( MessageDialogEnum.Result result )
	{
		if ( result == MessageDialogEnum.Result.Ok )
		{
			// The write-off panel is closed before the request is sent, so the reply callback
			// reopens the main panel through Init.
			MWriteOffManager.mInstance.DestroyObj();
			
			System.Action<string> callback = delegate(string mError)
			{
				MessageTips.Init( mError, new Vector3( 0f, 0f, 0f ), true, 3 );
				Init();
			};
			MInterfaceCommon.mInstance.Execute_UseCouponHandler( MGlobalDefine.getInstance().MGameData.Scan_Code, callback );
		}
	}

	#endregion
}

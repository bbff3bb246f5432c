/*
 * Write-off panel that shows one coupon's icon, name and note, with confirm, cancel and back-home
 * buttons. Init keeps the prefab from GetPrefab in _prefab and creates an instance under
 * MainWindow. It stores the coupon and a RadioButtons.OnClickResult callback. Confirm reports
 * CONFIRMED and leaves the panel open. Cancel reports CANCELED and then calls DestroyObj.
 * Back-home calls MMainManager.Init and then DestroyObj.
 */
using UnityEngine;

public class RadioButtons
{
	public delegate void OnClickResult( Result result );

	public enum Result
	{
		CONFIRMED,
		CANCELED
	}
}

/// <summary>
/// 核销界面.
/// </summary>
public class MWriteOffManager : MTokenUtils
{
	#region Public Variables

	public UITexture TexCouponIcon;
	public UILabel LabCouponName;
	public UILabel LabCouponNote;
	public GameObject BtnBackHome;
	public GameObject BtnConfirm;
	public GameObject BtnCancel;

	#endregion
	
	#region Private Variables
	
	private RadioButtons.OnClickResult OnClickPayment = null;
	
	private MCouponResults _couponInfo;

	private static GameObject _prefab = null;

	#endregion
	
	#region Initialize Methods
	
	public MCouponResults CouponInfo
	{
		get
		{
			return _couponInfo;
		}
		set
		{
			_couponInfo = value;
		}
	}

	public static MWriteOffManager mInstance { get; private set; }

	public static MWriteOffManager Init( MCouponResults couponResults, RadioButtons.OnClickResult callback )
	{
		_prefab = GetPrefab( _prefab, "Main/Panel_WriteOff" );
		MWriteOffManager result = CreateInstance<MWriteOffManager>( _prefab, "MainWindow" );
		if ( result == null )
		{
			return null;
		}
		result.SetParam( couponResults, callback );
		return result;
	}
	
	public void SetParam( MCouponResults couponResults, RadioButtons.OnClickResult callback )
	{
		CouponInfo = couponResults;
		OnClickPayment = callback;
		
		RefreshDisplay();
	}

	/// <summary>
	/// A second copy destroys itself, so mInstance always names the first panel still enabled.
	/// </summary>
	void Awake()
	{
		if(mInstance != null)
		{
			Destroy(gameObject);
			return;
		}
		mInstance = this;
	}
	
	#endregion
	
	#region Class Methods
	
	/// <summary>
	/// mInstance is cleared on disable, so MMainManager's confirm path, which calls DestroyObj
	/// through mInstance, can't reach a disabled panel.
	/// </summary>
	void OnDisable()
	{
		if ( mInstance == this )
		{
			mInstance = null;
		}

		if ( BtnBackHome != null )
		{
			UIEventListener.Get( BtnBackHome.gameObject ).onClick -= OnClickEvent_BackHome;
		}
		if ( BtnConfirm != null )
		{
			UIEventListener.Get( BtnConfirm.gameObject ).onClick -= OnClickEvent_Confirm;
		}
		if ( BtnCancel != null )
		{
			UIEventListener.Get( BtnCancel.gameObject ).onClick -= OnClickEvent_Cancel;
		}
	}
	
	void OnEnable()
	{
		if ( BtnBackHome != null )
		{
			UIEventListener.Get( BtnBackHome.gameObject ).onClick += OnClickEvent_BackHome;
		}
		if ( BtnConfirm != null )
		{
			UIEventListener.Get( BtnConfirm.gameObject ).onClick += OnClickEvent_Confirm;
		}
		if ( BtnCancel != null )
		{
			UIEventListener.Get( BtnCancel.gameObject ).onClick += OnClickEvent_Cancel;
		}
	}
	
	private void RefreshDisplay()
	{
		// The icon loads only for a non-empty icon string. An MWebImage already on the texture is
		// reused through ReplaceImage instead of calling SetImage again.
		if( TexCouponIcon != null && !string.IsNullOrEmpty( CouponInfo.couponinfo.icon ) )
		{
			MWebImage image = TexCouponIcon.GetComponent<MWebImage>();
			if ( image == null )
			{
				image = MWebImage.SetImage( TexCouponIcon.gameObject, null, CouponInfo.couponinfo.icon, null, false, false );
			}
			else
			{
				image.ReplaceImage( null, CouponInfo.couponinfo.icon, null, false, false );
			}
		}
		// CouponInfo and its couponinfo must be non-null. Name and note are set even when no icon
		// is shown.
		LabCouponName.text = CouponInfo.couponinfo.name;
		LabCouponNote.text = CouponInfo.couponinfo.note;
	}

	/// <summary>
	/// 返回首页 Button 点击事件
	/// </summary>
	/// <param name="button"></param>
	public void OnClickEvent_BackHome( GameObject button )
	{
		MMainManager.Init();
		DestroyObj();
	}

	/// <summary>
	/// 确认 Button 点击事件
	/// </summary>
	/// <param name="button"></param>
	public void OnClickEvent_Confirm( GameObject button )
	{
		if ( OnClickPayment != null )
		{
			// The panel stays open here, and MMainManager calls DestroyObj on it only after the
			// user accepts the second dialog.
			OnClickPayment( RadioButtons.Result.CONFIRMED );
		}
	}
	
	/// <summary>
	/// 取消 Button 点击事件
	/// </summary>
	/// <param name="button"></param>
	public void OnClickEvent_Cancel( GameObject button ) 
	{
		if ( OnClickPayment != null )
		{
			// The callback runs before DestroyObj, so a scanner it opens starts while this panel
			// still exists.
			OnClickPayment( RadioButtons.Result.CANCELED );
		}
		DestroyObj();
	}
	
	#endregion
}

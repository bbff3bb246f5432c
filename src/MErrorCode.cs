/*
 * Shows a message on an error panel with two buttons. One reopens the main panel through
 * MMainManager.Init, the other reopens the scanner through MMainManager.mInstance.CallScanWindow,
 * and both then call DestroyObj. Init keeps the prefab returned by GetPrefab in _prefab and
 * creates an instance under MainWindow. It then gives the message to mInstance when a panel is
 * already open.
 */
using UnityEngine;

/// <summary>
/// 错误界面.
/// </summary>
public class MErrorCode : MTokenUtils
{
	#region Public Variables
	
	public GameObject BtnBackHome;
	public GameObject BtnAgain;
	public UILabel LabErrorInfo;
	
	#endregion
	
	#region Private Variables
	
	private static GameObject _prefab = null;
	
	#endregion
	
	#region Initialize Methods
	
	public static MErrorCode mInstance { get; private set; }

	public static MErrorCode Init( string message )
	{
		_prefab = GetPrefab( _prefab, "Main/Panel_ErrorCode" );
		MErrorCode result = CreateInstance<MErrorCode>( _prefab, "MainWindow" );
		if ( result == null )
		{
			return null;
		}
		if ( mInstance != null && mInstance != result )
		{
			result = mInstance;
		}
		result.SetParam( message );
		return result;
	}
	
	public void SetParam( string message )
	{
		LabErrorInfo.text = message;
	}

    void Awake()
    {
        // Only one error panel may exist; a second copy destroys itself, and Init then passes the
        // message to the panel already open.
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
	/// Clearing mInstance on disable lets the next Init use a new panel. The click handlers come
	/// off here and go back on in OnEnable, so each enable adds them once.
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
		if ( BtnAgain != null )
		{
			UIEventListener.Get( BtnAgain.gameObject ).onClick -= OnClickEvent_Again;
		}
	}
	
	void OnEnable()
	{
		if ( BtnBackHome != null )
		{
			UIEventListener.Get( BtnBackHome.gameObject ).onClick += OnClickEvent_BackHome;
		}
		if ( BtnAgain != null )
		{
			UIEventListener.Get( BtnAgain.gameObject ).onClick += OnClickEvent_Again;
		}
	}
	
	public void OnClickEvent_BackHome( GameObject button )
	{
		MMainManager.Init();
		DestroyObj();
	}
	
	public void OnClickEvent_Again( GameObject button )
	{
		// Relies on MMainManager.mInstance being set, and the main panel's OnDestroy clears it.
		MMainManager.mInstance.CallScanWindow();
		DestroyObj();
	}
	
	#endregion
}

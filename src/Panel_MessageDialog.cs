/*
 * Message box service. MessageDialog.Show gets a window from an MTokenManager pool made on first
 * use. ShowMessageBox then sets the text, the alignment, the callback and which buttons show. A
 * click hides the window first and then reports Ok or Cancel to the stored callback. Awake wires
 * the buttons once, keeps a single mInstance and marks the object DontDestroyOnLoad.
 */
using UnityEngine;
using GameCenterSDK;

public class MessageDialogEnum
{
	public enum Result
	{
		Ok = 0,
		Cancel
	}
	public enum Style
	{
		/// <summary>
		/// 信息框中带有OK按钮.
		/// </summary>
		Ok = 0,
		/// <summary>
		/// 信息框中带有OK和Cancel按钮.
		/// </summary>
		OkAndCancel,
        /// <summary>
		/// 空白弹框.
		/// </summary>
        Blanks
	}
	
	/// <summary> 
	/// 页面按钮点击回调
	/// </summary>
	public delegate void OnReceiveMessageBoxResult( Result result );
}

public class MessageDialog
{
	/// <summary>
	/// 公共信息框服务窗口.
	/// </summary>
	public static MessageDialogWindow DialogWindow;
	
	/// <summary> 
	/// 显示信息框.
	/// </summary>
	public static void Show( string context, string remark, int align, MessageDialogEnum.Style style, MessageDialogEnum.OnReceiveMessageBoxResult callback )
	{
		// DialogWindow is replaced on each Show, so Hide only reaches the most recent window.
		DialogWindow = MessageDialogWindow.Init();
		if ( DialogWindow != null )
		{
			DialogWindow.ShowMessageBox( context, remark, align, style, callback );
		}
	}
	
	/// <summary> 
	/// 隐藏信息框.
	/// </summary>
	public static void Hide()
	{
		if ( DialogWindow != null ) 
		{
			DialogWindow.HideMessageBox();
		}
	}
}

public class MessageDialogWindow : MTokenUtils
{
	#region Variables
	
	public static MTokenManager<MessageDialogWindow> parent = null;

	/// <summary>
	/// 公告内容Label
	/// </summary>
	public UILabel lblNote;
	
	/// <summary>
	/// 左右标注Label
	/// </summary>
	public UILabel lblRemarks;
	
	/// <summary>
	/// OK按钮
	/// </summary>
	public UIButton btnSubmit;
	
	/// <summary>
	/// 确认按钮
	/// </summary>
	public UIButton btnYes;
	
	/// <summary>
	/// 取消按钮
	/// </summary>
	public UIButton btnNo;

	/// <summary>
	/// 用于过滤连击点击操作的计时器.
	/// </summary>
	private float mClickTime = 0;
	
	/// <summary> 
	/// 信息框回调.
	/// </summary>
	private MessageDialogEnum.OnReceiveMessageBoxResult callback;
	
	#endregion

	#region Initialize Methods

	public static MessageDialogWindow mInstance { get; private set; }
	
	public static MessageDialogWindow Init()
	{
		if ( parent == null ) parent = new MTokenManager<MessageDialogWindow>( GameObject.Find( "MainWindow" ), GetPrefab( null, "Message/MessageDialog" ), "Message/MessageDialog" );
        MessageDialogWindow result = parent.Add( 0f, 0f, 0f, 0f );
        if( result == null )
        {
            return null;
        }
		return result;
	}
	
	private void Awake ()
	{
		if( mInstance != null )
		{
			Destroy( gameObject );
			return;
		}
		mInstance = this;
		
		DontDestroyOnLoad( gameObject );
		
		// 订阅事件
		UIEventListener.Get( btnSubmit.gameObject ).onClick = OnSubmitHandler;
		// Submit and Yes both report Ok. Assigning with = replaces any earlier onClick handler on
		// each button.
		UIEventListener.Get( btnYes.gameObject ).onClick = OnSubmitHandler;
		UIEventListener.Get( btnNo.gameObject ).onClick = OnCancelHandler;
		
		ResetButtons();
	}
	
	private void OnDestroy()
	{
		if( mInstance == this )
		{
			mInstance = null;
		}
	}
	
	#endregion
	
	/// <summary>
	/// 重置窗口按钮；
	/// </summary>
	private void ResetButtons()
	{
		NGUITools.SetActive( btnSubmit.gameObject, false );
		NGUITools.SetActive( btnYes.gameObject, false );
		NGUITools.SetActive( btnNo.gameObject, false );
	}

	/// <summary>
	/// 显示信息框；
	/// </summary>
	public void ShowMessageBox( string context, string remark, int align, MessageDialogEnum.Style style, MessageDialogEnum.OnReceiveMessageBoxResult callback )
	{
		lblNote.text = context;
		lblRemarks.text = remark;
		
		// Any align value other than 0, 1 or 2 keeps the labels' previous alignment.
		switch( align )
		{
			case 0 : // Middle;
				lblNote.alignment = NGUIText.Alignment.Center;
				lblRemarks.alignment = NGUIText.Alignment.Center;
				break;
			case 1 : // Left;
				lblNote.alignment = NGUIText.Alignment.Left;
				lblRemarks.alignment = NGUIText.Alignment.Left;
				break;
			case 2 : // Right;
				lblNote.alignment = NGUIText.Alignment.Right;
				lblRemarks.alignment = NGUIText.Alignment.Right;
				break;
		}
		
		this.callback = callback;

		// All three buttons are hidden before the style switch, so buttons from an earlier message
		// don't stay visible.
		ResetButtons();
		
		switch( style )
		{
		case MessageDialogEnum.Style.Ok:
			NGUITools.SetActive( btnSubmit.gameObject, true );
			break;
		case MessageDialogEnum.Style.OkAndCancel:
			NGUITools.SetActive( btnYes.gameObject, true );
			NGUITools.SetActive( btnNo.gameObject, true );
			break;
		// Blanks shows no button, so no click can reach the callback. The window closes only
		// through Hide or HideMessageBox.
		default:
			break;
		}
	}

	public void HideMessageBox()
	{
        Vanish();
	}
	
	/// <summary>
	/// OK按钮点击事件；
	/// </summary>
	private void OnSubmitHandler( GameObject o )
	{
		if ( !IsRepeatedlyClick() )
		{
			return;
		}
		
		// Hiding before the callback lets the callback open another dialog without this handler
		// closing it afterwards.
		HideMessageBox();
		
		if ( callback != null )
		{
			callback( MessageDialogEnum.Result.Ok );
		}
	}
	
	/// <summary>
	/// 取消按钮点击事件
	/// </summary>
	private void OnCancelHandler( GameObject o )
	{
		if ( !IsRepeatedlyClick() )
		{
			return;
		}
		
		HideMessageBox();
		
		if ( callback != null )
		{
			callback( MessageDialogEnum.Result.Cancel );
		}
	}
	
	/// <summary>
	/// 过滤连击点击操作
	/// </summary>
	protected virtual bool IsRepeatedlyClick()
	{
		// Returns true only when more than 0.5 s have passed since the last click on any of the
		// buttons, and it stamps every click, rejected ones too. With clicks at 1.0, 1.3 and 1.9,
		// the first passes, the second fails (0.3 s) and the third passes (0.6 s). Because
		// mClickTime starts at 0, a click within the first half second after startup fails.
		bool res = false;
		float t = Time.realtimeSinceStartup - mClickTime;
		mClickTime = Time.realtimeSinceStartup;
		if ( t > 0.5f )
		{
			res = true;
		}
		return res;
	}
}

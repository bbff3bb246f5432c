/*
 * Pooled pop-up text that ends itself after a set time. Init takes an instance from an
 * MTokenManager pool made on first use. SetParam sets the alpha to 0 and TargetDelta to 1, sets up
 * a move curve 60 units upward and stamps the start time. Update then runs CalcInterpolate each
 * frame and sets TargetDelta to 0 when the countdown or move ends. Once Alive is false it calls
 * DestroyObj.
 */
using UnityEngine;

/// <summary>
/// 信息提示窗口；
/// </summary>
public class MessageTips : MTokenUtils
{
	#region Variables
	
	public static MTokenManager<MessageTips> parent = null;

	/// <summary>
	/// 是否可移动;
	/// </summary>
	private bool _isEnableMove;
	
	/// <summary>
	/// 生存时间;
	/// </summary>
	private float _liveTime;
	
	/// <summary>
	/// 当前倒计时;
	/// </summary>
	private float _currentTime;

    /// <summary>
    /// 移动时间;
    /// </summary>
    private float _moveTime;
	
	/// <summary>
	/// 是否消除完毕;
	/// </summary>
	private bool _isCompletes;
	
	#endregion
	
	#region Initialize Methods
	
	public bool IsEnableMove
	{
		get
		{
			return _isEnableMove;
		}
		set
		{
			_isEnableMove = value;
		}
	}
	
	public float LiveTime
	{
		get
		{
			return _liveTime;
		}
		set
		{
			_liveTime = value;
		}
	}
	
	public float CurrentTime
	{
		get
		{
			return _currentTime;
		}
		set
		{
			_currentTime = value;
		}
	}

    /// <summary>
    /// Clock time at which the countdown reaches zero. A tip stamped at 10.0 with LiveTime 3 gives
    /// 13.0, so CurrentTime in Update stays negative until the clock passes 13.0.
    /// </summary>
    private float MovementTime
    {
        get
        {
            return _moveTime + LiveTime;
        }
    }
	
	public bool IsCompletes
	{
		get
		{
			return _isCompletes;
		}
		set
		{
			_isCompletes = value;
		}
	}

	/// <summary>
	/// 弹框信息提示初始化.
	/// </summary>
	public static MessageTips Init( string mText, Vector3 mPosi, bool mMove, float mTime = 3 )
	{
		if ( parent == null ) parent = new MTokenManager<MessageTips>( GameObject.Find( "MainWindow" ), GetPrefab( null, "Message/MessageTips" ), "Message/MessageTips" );
        MessageTips result = parent.Add( mPosi.x, mPosi.y, 0f, 0f );
        if( result == null )
        {
            return null;
        }
		result.SetParam( mText, mPosi, mMove, mTime );
		return result;
	}
	
	public void SetParam( string tipText, Vector3 tipPos, bool tipMove, float tipTime )
	{
		// 激活特效;
		TargetDelta = 1;
		CurrentDelta = 0;
		DeltaSpeed = 10;
		Alive = true;

		StartPosi = tipPos;
		// The move target ignores tipPos.x and sits 60 units above the start.
		TargetPosi = new Vector3( 0, StartPosi.y+60, 0 );
		InitMoveCurve( 0, 2.0f );
		
		CurrentTime = 0;
		
		UILabel tText = gameObject.transform.Find( "Window/LabelPopup" ).gameObject.GetComponent<UILabel>();
		if ( tText != null )
		{
			tText.text = tipText.ToString();
			IsEnableMove = tipMove;
			LiveTime = tipTime;
		}
        
		// With LiveTime 0 the alpha is left as is and Update does nothing, so the tip never
		// destroys itself.
		if ( LiveTime != 0 )
		{
			SetWidgetAlpha( 0 );
		}

        _moveTime = Time.realtimeSinceStartup;
		IsCompletes = false;
	}
	
	#endregion

	#region Class Methods
	
	protected virtual void Update()
	{
		if ( LiveTime != 0 )
		{
			CalcInterpolate( IgnoreTimeScale ? RealTime.deltaTime : Time.deltaTime );

			if ( !IsCompletes )
			{
                float tTime = RealTime.time;
                CurrentTime = tTime - MovementTime;

				if ( IsEnableMove )
				{
					LerpMovementY( CurrentTime );
					if ( IsMoveRuning() )
					{
						Alive = false;
						TargetDelta = 0;
					}
				}
				else
				{
					// Without movement the tip ends once the countdown reaches zero, LiveTime
					// seconds after SetParam.
					if ( CurrentTime >= 0.0f )
					{
						Alive = false;
						TargetDelta = 0;
					}
				}

				if ( 0.0f <= GetWidgetAlpha() && !Alive )
				{
					IsCompletes = true;
				}
			}
			
			if ( IsCompletes )
			{
				DestroyObj();
			}
		}
	}

	#endregion
}

/*
 * Waiting indicator for requests. Init takes one from an MTokenManager pool made on first use,
 * Awake keeps a single mInstance, and the static Hide calls DestroyObj on that instance.
 */
using UnityEngine;

/// <summary>
/// 请求等待窗口；
/// </summary>
public class MessageWaiting : MTokenUtils
{
	#region Initialize Methods
	
	public static MTokenManager<MessageWaiting> parent = null;

    /// <summary>
    /// 单例;
    /// </summary>
    public static MessageWaiting mInstance { get; private set; }

    /// <summary>
    /// 初始化请求菊花；
    /// </summary>
    public static MessageWaiting Init( Vector3 mPosi = new Vector3() )
	{
		if ( parent == null ) parent = new MTokenManager<MessageWaiting>( GameObject.Find( "MainWindow" ), GetPrefab( null, "Message/MessageWaiting" ), "Message/MessageWaiting" );
        MessageWaiting result = parent.Add( mPosi.x, mPosi.y, 0f, 0f );
		if ( result == null )
		{
			return null;
		}
		return result;
	}
	
	/// <summary>
	/// 菊花初始化;
	/// </summary>
	private void Awake ()
	{
		if( mInstance != null )
		{
			Destroy( gameObject );
			return;
		}
		mInstance = this;
	}
	
	private void OnDestroy()
	{
		if ( mInstance == this )
		{
			mInstance = null;
		}
	}

    #endregion

    /// <summary>
    /// 菊花消失；
    /// </summary>
    public static void Hide()
    {
        // Hide with no indicator open does nothing, and OnDestroy clears mInstance again.
        if ( mInstance != null )
        {
            mInstance.DestroyObj();
        }
    }
}

/*
 * Keeps one persistent GameObject named Callback_Object that carries this component, and passes
 * each string given to ListenerCallBack on to the OnListenerCallBack delegate of
 * MInterfaceDefault.mInstance.
 */
using System;
using UnityEngine;

/// <summary>
/// 回调侦听;
/// </summary>
public class MCallbackManager : MonoBehaviour
{
	
	private static MCallbackManager _instance;

	private static UnityEngine.Object _lock = new UnityEngine.Object ();

	/// <summary>
	/// 侦听初始化
	/// </summary>
	public static MCallbackManager InitCallback ()
	{
		lock ( _lock ) {
			if ( _instance == null ) {
				GameObject gameObject = GameObject.Find ( "Callback_Object" );
				if ( gameObject == null ) {
					gameObject = new GameObject ( "Callback_Object" );
					DontDestroyOnLoad ( gameObject );
					_instance = gameObject.AddComponent<MCallbackManager> ();
				} else {
					// If the found object has no MCallbackManager, _instance stays null and the
					// next call searches again.
					_instance = gameObject.GetComponent<MCallbackManager> ();
				}
			}
			return _instance;
		}
	}

	/// <summary>
	/// 侦听返回时调用该方法;
	/// </summary>
	public void ListenerCallBack ( string result )
	{
		if ( MInterfaceDefault.mInstance.OnListenerCallBack != null ) {
			MInterfaceDefault.mInstance.OnListenerCallBack ( result );
		}
	}
}

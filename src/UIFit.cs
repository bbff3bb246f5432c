/*
 * Test harness that moves one object from its design position to a fitted one when Space is
 * pressed. Start computes the design and fitted root scales and the per-axis screen ratio against
 * 1280×720. The position is then scaled per axis and multiplied by the ratio of the two root
 * scales.
 */
using UnityEngine;
using UnityEngine.iOS;


public class UIFit : MonoBehaviour {

	public UIRoot uiRoot;
	public GameObject go;

	public float devRootScale;
	public float fitRootScale;
	public Vector2 resolustionRatio;

	public Vector3 devPosition;
	public Vector3 fitPosition;
	public Vector3 devFitPosition;
	private void Start () 
	{
		devRootScale = GetDevUIRootScale();
		fitRootScale = GetFitUIRootScale();
		// For example, 1024×768 gives (0.8, 1.067).
		resolustionRatio = new Vector2 (Screen.width/1280.0f, Screen.height/720.0f);

		devPosition = go.transform.position;
	}

	private void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			fitPosition = new Vector3 (devPosition.x * resolustionRatio.x, devPosition.y * resolustionRatio.y, devPosition.z);
			
			// For 1024×768, this factor is (2/768)/(2/960) = 1.25.
			devFitPosition = fitPosition * fitRootScale/devRootScale;

			go.transform.position = devFitPosition;
		}
	}



	/// <summary>
	/// Same maths as the Space handler. It also writes the devFitPosition field as a side effect.
	/// </summary>
	private Vector3 GetDevFitPosition(Vector3 devPosition) {

		Vector3 fitPosition = new Vector3 (devPosition.x * resolustionRatio.x, devPosition.y * resolustionRatio.y, devPosition.z);
		
		devFitPosition = fitPosition * fitRootScale/devRootScale;

		return devFitPosition;
	}



	private float GetDevUIRootScale() {

		//设计分辨率
		var devRect = new Vector2 (1280, 720);
		var desiginAspect = devRect.x / devRect.y;
		
		//适应分辨率
		var fitRect = new Vector2 (Screen.width, Screen.height);
		var fitAspect = fitRect.x / fitRect.y;
		
		
		// When the screen is narrower than 16:9, the height needed to keep the full 1280 width is
		// used. For example, 1024×768 gives round(1280/1.333) = 960. Otherwise the design height
		// of 720 is used.
		var scalingRatio = desiginAspect > fitAspect ? Mathf.RoundToInt(devRect.x / fitAspect) : devRect.y;

		var divceUIOrthographicSize = scalingRatio;

		return 2.0f/divceUIOrthographicSize;
	}
	
	private float GetFitUIRootScale() {
		// This is the world-per-pixel scale when the screen height maps to 2 units.
		return 2.0f/Screen.height;
	}

}

/*
 * Test harness for fitting one object from the 1280×720 design layout to the current screen. Start
 * records the object's design position and scale, Space applies the fit, and F1 restores the
 * recorded values. GetRatio must run before Fit, and Start makes sure it does.
 */
using UnityEngine;

public class OldUIFit : MonoBehaviour {

	public GameObject uiRoot;
	public Camera camara;

	public GameObject go;


	public Vector3 devPosition;
	public Vector3 devScale;

	public Vector3 fitPosition;
	public Vector3 fitScale;

	public Vector2 ratio;

	public float devScaleFactor;

	public float fitScaleFactor;
	public float subScaleFactor;
	
	private void Start () 
	{
		GetRatio ();

		this.devPosition = go.transform.position;
		this.devScale = go.transform.localScale;

		// Equal to 2/720, which is the per-pixel scale at the design height.
		this.devScaleFactor = 1/360.0f;

		// For example, 1080 pixels gives about 0.00185.
		this.fitScaleFactor = 2/(float)Screen.height;
		this.subScaleFactor = devScaleFactor - fitScaleFactor;
	}

	private void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			Fit ();	
		}
		else if (Input.GetKeyDown(KeyCode.F1))
		{
			Reset ();
		}

	}

	public void GetRatio()
	{
		ratio = new Vector2 (Screen.width/1280.0f, Screen.height/720.0f);
	}

	public void Fit()
	{
		// Integer division: an odd height such as 1081 gives 540.
		camara.orthographicSize = Screen.height/2;

		// Each axis is scaled separately, so the position follows the screen's stretch.
		fitPosition = new Vector3 (devPosition.x * ratio.x, devPosition.y * ratio.y, devPosition.z);
		go.transform.position = fitPosition;

		this.fitScale = this.devScale * GetScaleRatio();
		go.transform.localScale = this.fitScale;
	}

	public void Reset()
	{
		go.transform.position = this.devPosition;
		go.transform.localScale = this.devScale;
	}
	
	/// <summary>
	/// Takes the smaller axis ratio so the scaled object still fits. For example, 2340×1080 gives
	/// (1.828, 1.5), so 1.5 is used.
	/// </summary>
	public float GetScaleRatio() {
		return ratio.x > ratio.y ? ratio.y : ratio.x;
	}
}

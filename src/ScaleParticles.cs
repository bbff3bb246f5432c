/*
 * On start, stretches every child particle system along x by the ratio of the screen's aspect to
 * the 1280×720 design aspect, and then clears the particles already emitted.
 */
using UnityEngine;

public class ScaleParticles : MonoBehaviour {

	public  Camera uiCamera;

	void Awake()
	{}

	void Start () 
	{
		//设计分辨率
		var desginMetric = new Vector2 (1280, 720);
		var desiginAspect = desginMetric.x / desginMetric.y;
		// 2 × 1280/720 is about 3.556.
		var desiginOrthographic = 2 * desiginAspect;

		
		//适应分辨率
		var fitMetric = new Vector2 (Screen.width, Screen.height);
		var fitAspect = fitMetric.x / fitMetric.y;
		var fitOrthographic = 2 * fitAspect;
		
		
		
		// For example, 2340×1080 gives 4.333/3.556, which is about 1.219.
		var fitDisplay = fitOrthographic/desiginOrthographic;
		
		Debug.LogError(desiginOrthographic + " " + fitOrthographic);
		Debug.LogError(fitDisplay);


		var particles = GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < particles.Length; i++) {
			var main = particles[i].main;
			// Only x is multiplied. y and z keep their scale.
			particles[i].transform.localScale = new Vector3(particles[i].transform.localScale.x * fitDisplay, particles[i].transform.localScale.y, particles[i].transform.localScale.z);
			particles[i].Clear();
		}
		
	}


}

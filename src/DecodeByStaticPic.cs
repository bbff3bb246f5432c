/*
 * Decodes the assigned texture through the controller's static method and shows the resulting
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecodeByStaticPic : MonoBehaviour {

	public Texture2D targetTex;
	public Text resultText;

	void Start () {
	}
	
	void Update () {
	}

	public void Decode() {
 		string text = QRCodeDecodeController.DecodeByStaticPic(targetTex);
		resultText.text = text;
	}
}

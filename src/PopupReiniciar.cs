/*
 * Opens a restart confirmation at the camera's x over a black backdrop on the "SuperGUI" sorting
 * layer. cerrar plays its animation backwards and closes the backdrop. It then either wipes all
 * saved preferences and reloads the current level, or destroys just the popup.
 */
using UnityEngine;
using System.Collections;

public class PopupReiniciar : MonoBehaviour {
	private GameObject _fondoNegro;

	public TextMesh[] textos = new TextMesh[3];

	void Awake () {
		transform.localScale = Vector3.zero;
	}
	
	// Use this for initialization
	void Start () {
		Util.instancia.animacion (gameObject, "popupReiniciar", 2);
		transform.position = new Vector3 (ControladorCamara.POSICION_ACTUAL, -1.3f, -3);

		_fondoNegro = (GameObject)Instantiate (Resources.Load ("fondoNegro"));
		_fondoNegro.GetComponent<FondoNegro> ().PosX = ControladorCamara.POSICION_ACTUAL;
		_fondoNegro.renderer.sortingLayerName = "SuperGUI";
		_fondoNegro.renderer.sortingOrder = 10;

		foreach (TextMesh txt in textos) {
			txt.renderer.sortingLayerName = "SuperGUI";
			// Order 20 draws the texts above the backdrop, which sits at order 10 on the same
			// layer.
			txt.renderer.sortingOrder = 20;
		}
	}

	IEnumerator cerrar(bool reiniciar){
		Util.instancia.animacion (gameObject, "popupReiniciar", -2);
		yield return new WaitForSeconds (animation ["popupReiniciar"].length);
		_fondoNegro.GetComponent<FondoNegro> ().cerrar ();
		if(reiniciar){
			// DeleteAll erases every PlayerPrefs key, including the "musica", "rate" and "avisado"
			// values read elsewhere.
			PlayerPrefs.DeleteAll ();
			GameManager.popup = false;
			Application.LoadLevel (Application.loadedLevel);
		}else{
			Destroy (gameObject);
		}
	}
}

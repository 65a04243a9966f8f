/*
 * Shows a rating prompt that marks a popup as open and disables back navigation while it lives.
 * Rate records the "rate" preference and calls ControladorJuego.rate, and Close sends the pending
 * metodo name to ControladorJuego. Either one makes the popup inactive, so the next Update
 * restores both flags and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupRate : MonoBehaviour {
	public GameObject botonRateText;
	public GameObject text;
	public static string metodo = null;
	public static bool descartar = false;
	private bool _active = true;

	// Use this for initialization
	void Start () {
		GameManager.popup = true;
		GameManager.atrasHabilitado = false;
		SetLanguage ();
	}

	public void Rate () {
		// _active makes any repeated press before Update destroys the popup do nothing.
		if(_active){
			PlayerPrefs.SetInt ("rate", 1);
			GameManager.popup = false;
			ControladorJuego.instancia.rate ();
			_active = false;
		}
	}

	public void Close(){
		if(_active){
			if(metodo != null){
				PopupRate.descartar = true;
				GameManager.popup = false;
				ControladorJuego.instancia.SendMessage(metodo);
				metodo = null;
			}
			_active = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if(!_active && gameObject != null) {
			GameManager.atrasHabilitado = true;
			GameManager.popup = false;
			Destroy (gameObject);
		}
	}

	void SetLanguage(){
		botonRateText.GetComponent<Text>().text = GameManager.Strings ["texto_boton_popup_rate"];
		text.GetComponent<Text> ().text = GameManager.Strings ["texto_popup_rate"];		
	}
}

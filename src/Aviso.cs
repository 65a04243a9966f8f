using UnityEngine;

public class Aviso : MonoBehaviour {

	/// <summary>
	/// Called by the notice's button. Saving "avisado" keeps the notice from showing again, and the
	/// white fade that FondoBlanco skipped for it starts now.
	/// </summary>
	public void aceptar(){
		PlayerPrefs.SetInt ("avisado", 1);
		foreach (FondoBlanco fondo in FindObjectsOfType<FondoBlanco> ()) {
			fondo.mostrar ();
		}
		Destroy (gameObject);
	}
}

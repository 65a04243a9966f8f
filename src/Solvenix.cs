/*
 * Loads the Main scene when Unity messaging calls the private iniciar method.
 */
using UnityEngine;

public class Solvenix : MonoBehaviour {
	void iniciar () {
		Application.LoadLevel ("Main");
	}
}

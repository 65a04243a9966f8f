/*
 * Plays the intro splash. After 1.5 seconds it plays intro, blinks the caiman twice, plays
 * introFin, and loads the Main scene when that ends, about 5 seconds plus introFin's length in
 * all.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WelveRo : MonoBehaviour {
	public GameObject caiman;
	
	void Start () {
		StartCoroutine (crearAnimacion ());
	}
	
	IEnumerator crearAnimacion(){
		yield return new WaitForSeconds (1.5f);
		Util.instancia.animacion (gameObject, "intro", 1);
		yield return new WaitForSeconds (0.5f);
		Util.instancia.animacion (caiman, "parpado", 1);
		yield return new WaitForSeconds (1f);
		Util.instancia.animacion (caiman, "parpado", 1);
		yield return new WaitForSeconds (2f);
		Util.instancia.animacion (gameObject, "introFin", 1);
		yield return new WaitForSeconds (animation ["introFin"].length);
		Application.LoadLevel ("Main");
	}
}

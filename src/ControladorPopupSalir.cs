/*
 * Exit-confirmation popup that holds GameManager.popup true while it is open. It grows in with an
 * animation over a dimming layer, then checks single touches with a 2D raycast. The first tap on
 * botonContinuar or botonSalir plays the button, reverses the opening animation, closes the dim
 * layer and clears GameManager.popup. It then destroys the popup, or quits one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ControladorPopupSalir : MonoBehaviour {
	GameObject _fondoNegro;
	bool _botonApretado;
	
	void Awake(){
		GameManager.popup = true;
		_botonApretado = false;
		// Starting at zero scale lets the popupSalir animation grow the popup in.
		transform.localScale = Vector3.zero;
		transform.position = new Vector3 (ControladorCamara.POSICION_ACTUAL, transform.position.y,-2);
	}
			
	void Start () {
		Util.instancia.animacion (gameObject, "popupSalir", 2);
		_fondoNegro = (GameObject)Instantiate (Resources.Load("fondoNegro"));
		_fondoNegro.GetComponent<FondoNegro> ().PosX = ControladorCamara.POSICION_ACTUAL;
		_fondoNegro.renderer.sortingLayerName = "SuperGUI";
		_fondoNegro.renderer.sortingOrder = 10;
	}
	
	void Update () {
		if (Input.touchCount == 1) {
			Touch touch = Input.GetTouch (0);

			// A zero direction makes the raycast test only the touched point.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touch.position), Vector3.zero);
			if(null != hit.collider)
			{
				GameObject o = hit.collider.gameObject;
				if(touch.phase == TouchPhase.Began && !_botonApretado){
					switch(o.name){
						case "botonContinuar":
							StartCoroutine(boton(o,"continuar"));
							break;
						case "botonSalir":
							StartCoroutine(boton(o,"salir"));
							break;
					}
				}
			}
		}
	}

	IEnumerator boton(GameObject o, string accion){
		// _botonApretado makes any later tap a no-op, so the closing sequence runs once.
		if (!_botonApretado) {
			_botonApretado = true;
			o.animation.Play ();
			yield return new WaitForSeconds (o.animation ["boton"].length);
			// Negative speed from normalizedTime 1 plays the opening animation backwards to close
			// the popup.
			animation ["popupSalir"].speed = -1f;
			animation ["popupSalir"].normalizedTime = 1;
			animation.Play ("popupSalir");
			
			if (_fondoNegro != null) {
				_fondoNegro.GetComponent<FondoNegro> ().cerrar ();
			}
			yield return new WaitForSeconds (animation ["popupSalir"].length);

			GameManager.popup = false;

			if (accion == "salir") {
				Invoke ("salir", 1);
			} else {
				Destroy (gameObject);
			}
		}
	}
	void salir(){
		Application.Quit ();
	}
}

/*
 * Lets the player pan and pinch-zoom ControladorJuego's modelo and tap its parts to color them.
 * The model's position stays within the "Lienzo" child's bounds, widened by half the esqueleto's
 * extents. Two touches zoom, and one touch on the "Limite" layer drags. A tap that ends on the
 * "Modelo" layer without moving starts AsignarColor.
 */
using UnityEngine;

public class Zoom : MonoBehaviour {
	private int touchId; // al movernos varios dedos a la vez se pisan los eventos, guardo el ID del dedo seleccionado y solo ejecuto los métodos para ese.
	private Vector3 primerTouch;
	private Vector3 touchActual;
	private GameObject lienzo;
	private bool movible = false; // si el touch esta dentro del sprite lienzo se movera

	public float orthoZoomSpeed = .5f;
	private float[] limitesX = new float[2];
	private float[] limitesY = new float[2];

	void Awake () {
		lienzo = transform.FindChild ("Lienzo").gameObject;

		// The bounds are taken once, at Awake, so moving Lienzo later leaves these limits
		// unchanged.
		Vector3 limits = lienzo.transform.position;
				
		float x = lienzo.GetComponent<SpriteRenderer>().bounds.extents.x;
		float y = lienzo.GetComponent<SpriteRenderer>().bounds.extents.y;

		// With Lienzo at x 0 and an extent of 4, limitesX is [-4, 4].
		limitesX [0] = limits.x - x;
		limitesX [1] = limits.x + x;
		limitesY [0] = limits.y - y;
		limitesY [1] = limits.y + y;

	}

	void Update () {
		if (ControladorJuego.instancia.modelo != null) {
			if (Input.touchCount == 2) {
				var touchZero = Input.GetTouch(0);
				var touchOne = Input.GetTouch(1);
				var prevPosZero = touchZero.position - touchZero.deltaPosition;
				var prevPosOne = touchOne.position - touchOne.deltaPosition;
				var prevDiffMag = (prevPosZero - prevPosOne).magnitude;
				var diffMag = (touchZero.position - touchOne.position).magnitude;
				// diff is positive when the fingers close in. Fingers 200 apart before and 240 now
				// give -40, so newSize grows by 40*0.5/20 = 1.
				var diff = prevDiffMag - diffMag;
				
				var oldSize = ControladorJuego.instancia.modelo.transform.localScale.x;
				var newSize = oldSize - diff * orthoZoomSpeed / 20;
				newSize = Mathf.Clamp (newSize, ControladorJuego.instancia.escalaInicial.x, 3);
				
				ControladorJuego.instancia.modelo.transform.localScale = new Vector2(newSize, newSize);				
				
				Vector3 tamanio = ControladorJuego.instancia.esqueleto.renderer.bounds.extents/2;
				
				// With limitesX [-4, 4] and an esqueleto extents.x of 2, tamanio.x is 1 and x is
				// clamped to [-5, 5].
				float x = Mathf.Clamp(ControladorJuego.instancia.modelo.transform.position.x, limitesX[0] - tamanio.x, limitesX[1] + tamanio.x);
				float y = Mathf.Clamp(ControladorJuego.instancia.modelo.transform.position.y, limitesY[0] - tamanio.y, limitesY[1] + tamanio.y);
				
				ControladorJuego.instancia.modelo.transform.position = new Vector3(x,y, 0);
				
			} else if (Input.touchCount == 1) {
				
				var touch = Input.GetTouch (0);
				// A zero direction makes each raycast a point test at the touch, filtered by the
				// "Limite" and "Modelo" layers.
				RaycastHit2D hitLimite = Physics2D.Raycast (Camera.main.ScreenToWorldPoint(touch.position), Vector3.zero, 10, 1 << LayerMask.NameToLayer ("Limite"));
				RaycastHit2D hitModelo = Physics2D.Raycast (Camera.main.ScreenToWorldPoint(touch.position), Vector3.zero, 20, 1 << LayerMask.NameToLayer ("Modelo"));
				
				// Touches outside the Limite area are ignored in every phase, including Began and
				// Ended.
				if (hitLimite.collider) {
					
					Vector3 tamanio = ControladorJuego.instancia.esqueleto.renderer.bounds.extents/2;

					if (touch.phase == TouchPhase.Began) {
						touchId = touch.fingerId;
						primerTouch = touch.position;
						movible = true;
					}
					
					if (touch.phase == TouchPhase.Moved) {
						// After any move, Ended's fingerId check fails unless a finger id equals
						// 5000, so a drag does not color a part; only a tap does.
						touchId = 5000;
						touchActual = touch.position;
						
						Vector3 direccion = Camera.main.ScreenToWorldPoint(touchActual) - Camera.main.ScreenToWorldPoint(primerTouch);
						Vector3 posicionActualModelo = ControladorJuego.instancia.modelo.transform.position;
						Vector3 nuevaPosicionModelo = posicionActualModelo + direccion;
						
						float x = Mathf.Clamp(nuevaPosicionModelo.x, limitesX[0] - tamanio.x, limitesX[1] + tamanio.x);
						float y = Mathf.Clamp(nuevaPosicionModelo.y, limitesY[0] - tamanio.y, limitesY[1] + tamanio.y);
						
						if (hitLimite.collider && movible) {							
							ControladorJuego.instancia.modelo.transform.position = new Vector3(x, y, 0);	

							// Resetting the start point makes each Moved event add only the step
							// since the previous event.
							primerTouch = touch.position;
						}
					} else if (touch.phase == TouchPhase.Ended) {
						movible = false;
						if (ControladorJuego.instancia.habilitado && touchId == touch.fingerId && hitModelo.collider) {
							GameObject parte = hitModelo.collider.gameObject;
							StartCoroutine (ControladorJuego.instancia.AsignarColor(parte));						
						}
					}
				}
			}
		}
	}	
	
}

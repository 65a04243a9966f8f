/*
 * Converts the main camera's orthographic view into a world width and height once, at Awake, and
 * uses them to scale objects to the screen, to a header or footer strip, to given sizes or to
 * percentages. Each resize sets the scale to the target size times the current scale, divided by
 * the current rendered size, so the object needs a renderer with non-zero bounds.
 */
using UnityEngine;

public class Util : MonoBehaviour {
	public static Util instancia = null;

	public float worldScreenHeight;
	public float worldScreenWidth;

	void Awake(){
		if (instancia == null) {
			instancia = this;
		}

		worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		// With orthographicSize 5 on a 1280x720 screen, the height is 10 units and the width is
		// 10/720*1280 ≈ 17.78 units.
		worldScreenWidth  = worldScreenHeight / Screen.height * Screen.width;
	}

	public void hideUnity(){
		Time.timeScale = 0f;
	}

	public void showUnity(){
		Time.timeScale = 1f;
	}

	public void crearFondo(GameObject padre){
		GameObject fondo = (GameObject)Instantiate (Resources.Load ("Fondo"),new Vector3 (padre.transform.position.x, 0,0), Quaternion.identity);
		// Scaling before parenting keeps the world size, since assigning a parent preserves world
		// scale.
		resizeToCameraSize (fondo);
		fondo.transform.parent = padre.transform;
	}

	public void resizeToHeader(GameObject o){
		Vector3 localScale = o.transform.localScale;
		// The same factor is used for y, which keeps the aspect ratio: a sprite 4 units wide at
		// scale 1 in a view 17.78 units wide gets scale 4.44.
		float width = worldScreenWidth * localScale.x / o.renderer.bounds.size.x;
		o.transform.localScale = new Vector3 (width, width, 1);

		float alto = o.renderer.bounds.size.y;
		
		o.transform.localPosition = new Vector2 (0, (worldScreenHeight / 2) - (alto / 2));
	}

	public void resizeToFooter(GameObject o){
		Vector3 localScale = o.transform.localScale;
		float width = worldScreenWidth * localScale.x / o.renderer.bounds.size.x;
		o.transform.localScale = new Vector3 (width, width, 1);

		float alto = o.renderer.bounds.size.y;
		
		o.transform.localPosition = new Vector2 (0, (-worldScreenHeight / 2) + (alto / 2));
	}

	public void resizeToCameraSize(GameObject go){
		// This stretches each axis separately: bounds 2 units high at scale 1 in a view 10 units
		// high give a y scale of 5.
		float height = worldScreenHeight * go.transform.localScale.y / go.renderer.bounds.size.y; 
		float width = worldScreenWidth * go.transform.localScale.x / go.renderer.bounds.size.x; 
		go.transform.localScale = new Vector3 (width, height, 1);
	}

	public void resize(GameObject go, float alto, float ancho){
		float height = alto * go.transform.localScale.y / go.renderer.bounds.size.y; 
		float width = ancho * go.transform.localScale.x / go.renderer.bounds.size.x; 
		go.transform.localScale = new Vector3 (width, height, 1);
	}

	public void resizePorcentaje(GameObject go, int porcentajeAncho){
		// The integer percent becomes a fraction, so 50 gives 0.5 and the object spans half the
		// view width; the y scale stays as it was.
		float porcentajeAncho2 = (float)porcentajeAncho/100;		
		float width = worldScreenWidth * go.transform.localScale.x / go.renderer.bounds.size.x * porcentajeAncho2; 
		go.transform.localScale = new Vector3 (width, go.transform.localScale.y, 1);
	}

	public void resizePorcentaje(GameObject go, int porcentajeAncho, int porcentajeAlto){
		float porcentajeAncho2 = (float)porcentajeAncho/100;
		float porcentajeAlto2 = (float)porcentajeAlto/100;
		float width = worldScreenWidth * go.transform.localScale.x / go.renderer.bounds.size.x * porcentajeAncho2; 
		float height = worldScreenHeight * go.transform.localScale.y / go.renderer.bounds.size.y * porcentajeAlto2;
		go.transform.localScale = new Vector3 (width, height, 1);
	}

	public void resizeBySize(GameObject objeto, float medidaX){
		Vector3 localScale = objeto.transform.localScale;
		float width = medidaX * objeto.transform.localScale.x / objeto.renderer.bounds.size.x;
		// porcentaje is the ratio of the new to the old x scale, times 100, so y scales by the
		// same ratio: scale 1, bounds 4 and medidaX 2 give width 0.5 and half the old y.
		float porcentaje = width * 100 / localScale.x;
		float height = localScale.y * (porcentaje / 100);
		objeto.transform.localScale = new Vector3 (width, height, 1);
	}

	public void animacion(GameObject go, string animation, int speed ){
		if (go.GetComponent<Animation>() != null &&  go.animation [animation] != null) {
			go.animation [animation].speed = speed;
			// A positive speed starts at frame 0, and any other speed starts from the end.
			go.animation [animation].normalizedTime = speed >= 1 ? 0 : 1;
			go.animation.Play (animation);
		}
	}

	public void animacion(GameObject go, string animation, float speed ){
		if (go.GetComponent<Animation>() != null &&  go.animation [animation] != null) {
			go.animation [animation].speed = speed;
			// Unlike the int overload, any positive fraction such as 0.5 plays forward from the
			// start; zero or a negative speed starts at the end.
			go.animation [animation].normalizedTime = speed > 0f ? 0 : 1;
			go.animation.Play (animation);
		}
	}
}

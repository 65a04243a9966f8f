/*
 * Stretches a white sprite over the screen at the camera's current x. On the Main level, while the
 * "avisado" preference is still 0, it spawns the "Aviso" prefab instead of fading. Otherwise it
 * plays the "fondoBlanco" animation one second later through mostrar.
 */
using UnityEngine;

public class FondoBlanco : MonoBehaviour {
	private bool _reversa = false;
	private float _posX;
	
	public float PosX {
		get {
			return _posX;
		}
		set {
			_posX = value;
		}
	}
	
	void Start () {
		ResizeSpriteToScreen ();
		if (PlayerPrefs.GetInt ("avisado") == 0 && Application.loadedLevelName == "Main") {
			Instantiate(Resources.Load ("Aviso"));
			return;
		} 
		Invoke ("mostrar", 1);
	}
	
	// Resize the sprite to fill the screen, maintains the aspect ratio.
	void  ResizeSpriteToScreen () {
		// Resetting the scale to 1 makes the bounds below report the sprite's unscaled size, so x
		// and y are then scaled independently to exactly cover the view.
		transform.localScale = new Vector3(1f, 1f, 1f);
		
		var width = renderer.bounds.size.x;
		var height = renderer.bounds.size.y;
		
		var worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		var worldScreenWidth  = worldScreenHeight / Screen.height * Screen.width;
		
		transform.localScale = new Vector3(worldScreenWidth/width, worldScreenHeight/height, 1f);
		
		transform.position = new Vector3(ControladorCamara.POSICION_ACTUAL, 0f);
	}
	
	public void mostrar(){
		Util.instancia.animacion (gameObject,"fondoBlanco",1);
	}
	
	public void destruir(){
		Destroy(gameObject);
	}
}

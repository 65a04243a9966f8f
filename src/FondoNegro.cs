/*
 * Stretches a black sprite over the view, moves it to PosX and plays its default animation. cerrar
 * plays the "fondoNegro" clip backwards from its end, and destruir removes the object only after
 * cerrar has run.
 */
using UnityEngine;

public class FondoNegro : MonoBehaviour {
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
		mostrar ();
	}
	
	// Resize the sprite to fill the screen, maintains the aspect ratio.
	void  ResizeSpriteToScreen () {
		transform.localScale = new Vector3(1f, 1f, 1f);
		
		var width = renderer.bounds.size.x;
		var height = renderer.bounds.size.y;
		
		var worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		var worldScreenWidth  = worldScreenHeight / Screen.height * Screen.width;
		
		transform.localScale = new Vector3(worldScreenWidth/width, worldScreenHeight/height, 1f);
		
		transform.position = new Vector3(ControladorCamara.POSICION_ACTUAL, 0f);
	}
	
	void mostrar(){
		// PosX is read here in Start, so callers must set it right after Instantiate. Left unset
		// it is 0, which overrides the camera x placed by the resize.
		transform.position = new Vector3 (PosX,0, 0);
		animation.Play ();
	}
	
	public void cerrar(){
		_reversa = true;
		animation ["fondoNegro"].normalizedTime = 1f;
		animation ["fondoNegro"].speed = -1;
		animation.Play ("fondoNegro");
	}
	
	public void destruir(){
		if(_reversa) {
			Destroy(gameObject);
		}
	}
}

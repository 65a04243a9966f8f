/*
 * Shows a countdown overlay before an interstitial ad. The overlay stretches its background over
 * the camera view and counts down each frame. At zero it asks GameManager for the interstitial and
 * destroys itself one second later. While it lives, GameManager.atrasHabilitado is false so the
 * back key is ignored; it is set back to true on close, or at once when ads are off.
 */
using UnityEngine;

public class ControladorAds : MonoBehaviour {
	private GameObject _fondo;
	private GameObject _texto;
	private string _sponsor;

	float _contador = 4f;
	bool _mostrado;

	public string Sponsor{
		get{return _sponsor;}
		set{_sponsor = value;}
	}

	void Awake(){
        if (!GameManager.ads){
            GameManager.atrasHabilitado = true;
            Destroy(gameObject);       
        }
		_fondo = transform.FindChild("fondo").gameObject;
		_texto = _fondo.transform.FindChild("Texto").gameObject;
        if (GameManager.ads){
            GameManager.atrasHabilitado = false;
        }
	}

	// Use this for initialization
	void Start () {
		ResizeSpriteToScreen();
		// Parenting to the main camera makes the overlay follow later camera moves between
		// screens.
		transform.parent = Camera.main.transform;
        // A full-screen 2D collider means 2D raycasts at any screen point hit this background.
        _fondo.AddComponent<BoxCollider2D>();
		_texto.renderer.sortingLayerName = "SuperGUI";
		_texto.renderer.sortingOrder = 50;
	}
	
	// Update is called once per frame
	void Update () {
		if(!_mostrado){
			_contador -= Time.deltaTime;
			// Truncation with _contador starting at 4 shows 3 for the first second, then 2 and 1,
			// and reaches 0 once the value drops below 1, about three seconds in.
			int n = Mathf.Clamp((int)_contador, 0, 5);
			_texto.GetComponent<TextMesh>().text = GameManager.Strings["texto_anuncios"] + " " + n;
		
			if(n == 0){
				_mostrado = true;
				_texto.GetComponent<TextMesh>().text = string.Empty;
				show();
			}
		}

	}

	public void show(){
        GameManager.instancia.admobIntersticial();
        Invoke("close", 1);
	}
 
	void ResizeSpriteToScreen(){
		// Scale is reset to 1 first so the bounds below give the sprite's unscaled size.
		_fondo.transform.localScale = new Vector3(1, 1, 1);
		
		var width = _fondo.renderer.bounds.size.x;
		var height = _fondo.renderer.bounds.size.y;
		
		var worldScreenHeight = Camera.main.orthographicSize*2;
		// Example: orthographic size 5 gives a height of 10 world units; on a 1080x1920 screen the
		// width is 10 / 1920 * 1080 = 5.625.
		var worldScreenWidth = worldScreenHeight/Screen.height*Screen.width;
		_fondo.transform.localScale = new Vector3(worldScreenWidth/width, worldScreenHeight/height, 1);
		_fondo.transform.position = new Vector3(ControladorCamara.POSICION_ACTUAL, 0, -2);
	}

	void close(){
        GameManager.atrasHabilitado = true;
		Destroy(gameObject);
	}
}

/*
 * Controls the category screen. It resizes its header and footer, picks the header sprite for the
 * current language, and returns to the presentation screen on the back key when the camera is at x
 * 10. inicializar moves the camera here and, only if that move happened, plays the button sound
 * and restores GameManager's background colour.
 */
using UnityEngine;

public class ControladorCategorias : MonoBehaviour {
	public static ControladorCategorias instancia;
	public GameObject imgHeader;
	public GameObject imgFooter;
	public Sprite[] fondoHeader = new Sprite[3];

	void Awake(){
		if(instancia == null)
		{
			instancia = this;
		}
	}

	void Start(){
		Util.instancia.resizeToHeader(imgHeader);
		Util.instancia.resizeToFooter(imgFooter);
		SetLanguage ();
	}

    void Update(){
	
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.atrasHabilitado && ControladorCamara.POSICION_ACTUAL == ControladorCamara.POSICION_NIVELES){
			ControladorCamara.instancia.cambiarCamara(ControladorPresentacion.instancia.gameObject);
		}

    }

	void SetLanguage(){
		// idioma is cast to an array index, so each language value needs its own sprite in
		// fondoHeader.
		imgHeader.GetComponent<SpriteRenderer> ().sprite = fondoHeader [(int)GameManager.idioma];
	}

	public void inicializar()
	{
		if(ControladorCamara.instancia.cambiarCamara(gameObject)){
            ReproducirSonido.sonido(Sounds.instancia.botones);
            Camera.main.backgroundColor = Camera.main.GetComponent<GameManager>().colorFondo;
           
        }
      
	}

}

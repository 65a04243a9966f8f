/*
 * Shows the presentation background in the language GameManager chose, stretched to the camera
 * view. Escape quits the app, but only while the camera sits at the presentation position and back
 * navigation is allowed. The first instance to wake becomes the static instancia.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControladorPresentacion : MonoBehaviour {
	public static ControladorPresentacion instancia;
	private GameObject imgFondo;
	private GameObject BotonJugar;
	public Sprite[] fondoPresentacion = new Sprite[3]; // la posicion corresponde a Enum Idiomas
	
	void Awake () {
		if(instancia == null){
			instancia = this;
		}
		
		// The children "Presentacion" and "Canvas/Button" must exist, or these lookups throw
		// before Start runs.
		imgFondo = transform.FindChild ("Presentacion").gameObject;
		BotonJugar = transform.FindChild ("Canvas").FindChild ("Button").gameObject;
	}

	// Use this for initialization
	void Start () {
		SetLanguage ();
		Util.instancia.resizeToCameraSize(imgFondo);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape) && GameManager.atrasHabilitado && ControladorCamara.POSICION_ACTUAL == ControladorCamara.POSICION_PRESENTACION){
			Application.Quit();
		}
	}

	void SetLanguage(){
		imgFondo.GetComponent<SpriteRenderer> ().sprite = fondoPresentacion [(int)GameManager.idioma];
		BotonJugar.transform.FindChild ("Text").GetComponent<Text> ().text = GameManager.Strings ["boton_jugar"];
	}

	public void inicializar(){
		if(ControladorCamara.instancia.cambiarCamara(gameObject)){
		}
	}

	public void cerrarApp(){
		Instantiate(Resources.Load("PopupSalir"));
	}
}

/*
 * Runs the colouring screen at x 20. inicializar moves the camera there, spawns an ad overlay and
 * creates a copy of the chosen model. AsignarColor paints a sprite with the colour picked by
 * SeleccionarColor. Listo resets the model and starts TakeScreenshot, which captures the middle
 * half of the screen, swaps the model for that image, saves it as a JPEG and shows the final
 * buttons for share, reiniciar and menu. reiniciar and menu may first open the rate popup, and
 * they go on only when it was not shown or was discarded.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using UnityEngine.UI;

public class ControladorJuego : MonoBehaviour {
	public static ControladorJuego instancia = null;
	
	public GameObject Referencia;
	public GameObject Panel;
	public GameObject ImgScreenShot;
	public GameObject BotoneraFinal;
	public GameObject BotonListo;
    [HideInInspector]
	public GameObject modelo;
    [HideInInspector]
	public GameObject esqueleto;
	/// <summary>
	/// JPEG bytes of the latest capture, written to _path.
	/// </summary>
	public byte[] capturaPantalla;
	/// <summary>
	/// Path of the latest saved capture, used by share; reiniciar sets it to null.
	/// </summary>
	private string _path;
	private Texture2D _captura;
	/// <summary>
	/// Holds the scale of the prefab passed to inicializar, not the spawned copy; Listo restores
	/// the copy to it.
	/// </summary>
	public Vector3 escalaInicial;
    private Color _colorSeleccionado = Color.white;
    public bool habilitado = true;

	void Awake()
	{
		if(instancia == null)
		{
			instancia = this;
		}	
		
		// Capture and final buttons stay hidden until TakeScreenshot shows them.
		ImgScreenShot.SetActive(false);
		BotoneraFinal.SetActive(false);
	
	}

	void Start(){
		SetLanguage ();
	}

	void SetLanguage(){
		BotonListo.transform.FindChild ("Text").GetComponent<Text>().text = GameManager.Strings ["boton_listo"];
	}
	
	public void inicializar(GameObject modelo){
		if(ControladorCamara.instancia.cambiarCamara(gameObject)){

			Instantiate(Resources.Load("Ads"));
           
            // The parameter modelo is the prefab and this.modelo the spawned copy;
            // GameManager.modelo keeps the prefab so reiniciar can spawn a fresh copy.
            this.modelo = (GameObject)Instantiate(modelo,new Vector3(ControladorCamara.POSICION_JUEGO,0,0), Quaternion.identity);
            escalaInicial = modelo.transform.localScale;
			esqueleto = this.modelo.transform.FindChild("Esqueleto").gameObject;
            GameManager.modelo = modelo;
            Camera.main.backgroundColor = Color.white;
            BotoneraFinal.SetActive(false);
			BotonListo.SetActive(true);
			ImgScreenShot.SetActive(false);
		}
	}

	void Update() {
	
		// Requiring ControladorCamara.cambiar keeps the back key from acting during the
		// quarter-second switch lock.
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.atrasHabilitado && ControladorCamara.cambiar && ControladorCamara.POSICION_ACTUAL == ControladorCamara.POSICION_JUEGO) {
            ControladorCategorias.instancia.inicializar();
            Instantiate(Resources.Load("Ads"));
            Destroy(modelo);
		}

	}
	
	/// <summary>
	/// habilitado is false for 0.1 seconds after each paint.
	/// </summary>
	public IEnumerator AsignarColor(GameObject o){
        habilitado = false;
		o.GetComponent<SpriteRenderer>().color = _colorSeleccionado;
		yield return new WaitForSeconds(0.1f);
        habilitado = true;
    }

	public void SeleccionarColor(GameObject o){
        ReproducirSonido.sonido(Sounds.instancia.seleccionarColor);

		// The colour comes from the UI Image of the chosen swatch, and Referencia shows it.
		_colorSeleccionado = o.GetComponent<Image> ().color;
		Referencia.GetComponent<SpriteRenderer>().color = _colorSeleccionado;

	}

	public void Listo(){
		BotonListo.SetActive(false);
		modelo.transform.position = new Vector3(ControladorCamara.POSICION_JUEGO,0,0);
		modelo.transform.localScale = escalaInicial;
		// Position and scale are restored first so the capture shows the model where it spawned,
		// at its prefab scale.
		StartCoroutine(TakeScreenshot());
	}
public void reiniciar(){
        if (!GameManager.popup){
            // ShowPopupRate returns true when it opened the popup, which stops the restart; once
            // PopupRate.descartar is set the restart goes ahead.
            if (!ShowPopupRate("reiniciar") || PopupRate.descartar){

                 _path = null;
                if (modelo != null)
                {
                    Destroy(modelo);
                }
                if (GameManager.modelo != null)
                {
                    inicializar(GameManager.modelo);
                }

            }
        }
    }
	public void menu(){
        if (!GameManager.popup){
            if (!ShowPopupRate("menu") || PopupRate.descartar){

                // An ad overlay is spawned only if the camera actually moved.
                if (ControladorCamara.instancia.cambiarCamara(ControladorPresentacion.instancia.gameObject))
                {
                    Instantiate(Resources.Load("Ads"));
                }
            }
        }
	}
	
        public void rate(){
        if (!GameManager.popup){
            // Any UnityException from opening the store page is ignored.
            try
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.welveRo.mandalas.para.colorear");
            }
            catch (UnityException)
            {
            }
        }
    }
	
	IEnumerator TakeScreenshot(){
		// ReadPixels reads the rendered frame, so the capture waits until the frame has been
		// drawn.
		yield return new WaitForEndOfFrame();
		if(modelo != null){
			Panel.SetActive(false);
			int width = Screen.width;
			int height = Screen.height / 2;

			Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
			
			// The rect starts a quarter of the way up. Example: on a 1080x1920 screen, height is
			// 960, so rows 480 to 1440 are copied.
			tex.ReadPixels(new Rect(0, height / 2, width, height), 0, 0);
			tex.Apply();
			
			Sprite sprite = Sprite.Create(tex, new Rect(0, 0, width, height), Vector2.zero);
			
			// The previous capture's sprite and texture are destroyed before being replaced, so
			// only one capture is held at a time.
			if(_captura != null){
				Destroy(ImgScreenShot.GetComponent<SpriteRenderer>().sprite);
				Destroy(_captura);
			}
			_captura = tex;
			ImgScreenShot.GetComponent<SpriteRenderer>().sprite = sprite;
			ImgScreenShot.SetActive(true);
			Panel.SetActive(true);
			ImgScreenShot.transform.position = modelo.transform.position;
			
			Vector2 size = ImgScreenShot.renderer.bounds.size;
			Destroy(modelo);
			// The sprite's pivot is its bottom-left corner (Vector2.zero), so shifting it back by
			// half its size centres it on the parent.
			ImgScreenShot.transform.localPosition = new Vector2(-size.x/2, -size.y/2);
			capturaPantalla = tex.EncodeToJPG();
			// Time.time in the name gives each capture in a session its own file.
			_path = Application.persistentDataPath + "/screenshot_"+Time.time+".jpeg";
			File.WriteAllBytes(_path, capturaPantalla);	
			ImgScreenShot.animation.Play();
		}
		// The final buttons are shown even when no model was left to capture.
		BotoneraFinal.SetActive(true);	
	}

        public void share(){
                     // Outside the editor and with no popup open, builds an Android ACTION_SEND
                     // intent carrying the game name, a store link and the saved JPEG, then starts
                     // it from Unity's current activity.
                     if (!Application.isEditor && !GameManager.popup){
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
            
            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file:///" +_path);
            
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), GameManager.NOMBRE_JUEGO);
           	
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), GameManager.Strings["store_link"] + " : https://play.google.com/store/apps/details?id=com.welveRo.mandalas.para.colorear");
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

            intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");
            
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", intentObject);
		}

	}

    /// <summary>
    /// Creates the "rate" key as 0 when missing. The popup opens while that value is 0 and the
    /// discard flag is unset, and metodo records which action asked for it. Returns true only when
    /// it opened.
    /// </summary>
    public bool ShowPopupRate(string metodo){
        if (!PlayerPrefs.HasKey("rate")){
            PlayerPrefs.SetInt("rate", 0);
        }

        if (PlayerPrefs.GetInt("rate") == 0 && !PopupRate.descartar){
            PopupRate.metodo = metodo;
            Instantiate(Resources.Load("PopupRate"), new Vector3(ControladorCamara.POSICION_JUEGO, 0, 0), Quaternion.identity);
            return true;
        }
        return false;
    }
}

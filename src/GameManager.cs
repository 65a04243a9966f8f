/*
 * Holds the game's shared static settings and ad objects. Awake keeps the first instance, and
 * Start reads the app name from the language table, shows a bottom smart banner and loads an
 * interstitial. admobIntersticial shows the interstitial only if it is loaded, and always queues a
 * fresh load afterwards. determinarIntersticial spawns an "ads" prefab and gives its
 * ControladorAds one of two sponsor strings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;


public class GameManager : MonoBehaviour {
	public const string PAQUETE= "com.welveRo.mandalas.para.colorear"; 
	public static GameManager instancia;
	public static int vibracion = 0;
	public static int sonidos = 1;
	public static int musica = 0;

	public static int pantallaSeleccionada;
	public static GameObject modelo;

	public static bool popup = false;
	public static bool ads = true;
	public static bool atrasHabilitado = true;

	public static string NOMBRE_JUEGO;
	public static BannerView bannerView;
	public static InterstitialAd interstitial;
	public Color colorFondo;
	
	/// <summary>
	/// The enum's order sets array indexes elsewhere, such as the presentation backgrounds.
	/// </summary>
	public static Language idioma; //0 Español - 1 Ingles - 2 Portugues
	public enum Language { Spanish, English, Portugues };
	
	public static Dictionary<string, string> Strings; 
	
	void Awake(){
		if(instancia == null){
			instancia = this;
		}
	}

	// Use this for initialization
	void Start () {
		NOMBRE_JUEGO = Strings ["app_name"];
		crearBanner ();
		StartCoroutine(crearIntersticial ());
	}

	public static IEnumerator crearIntersticial(){
		if(interstitial != null){
			interstitial.Destroy();
		}
		interstitial =  new InterstitialAd("ca-app-pub-0000000000000000/1111111111"); // AdMob Interstisial
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		yield return null;
	}

	public static void crearBanner(){
		bannerView = new BannerView("ca-app-pub-0000000000000000/2222222222", GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom); //Banner ID AdMob
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd (request);
		bannerView.Show ();
	}
	public static void destruirBanner(){
		if(bannerView!=null){
			bannerView.Destroy ();
		}
	}
	
	public void checkFontSize(){
		GUIText[] listGUI = GameObject.FindObjectsOfType<GUIText>();
		foreach(GUIText GText in listGUI){
			int oldSize = GText.fontSize;
			// Sizes scale against an 800-pixel-wide reference using integer math: size 20 on a
			// 1200-pixel screen becomes 1200*20/800 = 30. Calling this twice scales again from the
			// new size.
			int newSize = Screen.width*oldSize/800;
			GText.fontSize = newSize;
		}
	}

	public void admobIntersticial(){
		print ("muestro admob");
		if(interstitial.IsLoaded()){
			interstitial.Show();
		}
		StartCoroutine(crearIntersticial());
	}

	public static void determinarIntersticial(){
		GameObject admob = (GameObject)Instantiate (Resources.Load ("ads"));
		// The int overload excludes its upper bound, so this yields 0 or 1, an even chance for
		// each sponsor.
		int aArrojar = Random.Range (0, 2);
		string Sponsor = "startapp";
		if(aArrojar == 1){
			Sponsor = "admob";
		}
		admob.GetComponent<ControladorAds> ().Sponsor = Sponsor;
	}
}

/*
 * Builds Spanish, English and Portuguese string tables at Awake and points GameManager.Strings at
 * the one that matches the device language, with English for any other language.
 * GameManager.Strings then refers to the same static dictionary, so every key looked up elsewhere
 * must exist in all three tables.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameLanguages : MonoBehaviour {
	public static string folder = "values";
	public static Dictionary<string, string> Spanish = new Dictionary<string, string>();
	public static Dictionary<string, string> English = new Dictionary<string, string>();
	public static Dictionary<string, string> Portuguese = new Dictionary<string, string>();

	void Awake(){
		setDictionary ();
		// Strings stays null until this runs, so readers such as GameManager.Start must run later.
		// For objects loaded with the scene, every Awake finishes before any Start.
		switch (Application.systemLanguage) {
			case SystemLanguage.Spanish: folder = "values-es"; GameManager.idioma = GameManager.Language.Spanish; GameManager.Strings = Spanish; break;
			case SystemLanguage.English: folder = "values-en"; GameManager.idioma = GameManager.Language.English; GameManager.Strings = English; break;
			case SystemLanguage.Portuguese: folder = "values-pt"; GameManager.idioma = GameManager.Language.Portugues; GameManager.Strings = Portuguese; break;
			// A French device, for example, falls to this branch and gets the English table and
			// "values-en".
			default: folder = "values-en"; GameManager.idioma = GameManager.Language.English; GameManager.Strings = English; break;
		}
	}

	/// <summary>
	/// The dictionaries are static and Dictionary.Add throws on a duplicate key, so they are emptied
	/// first: Main can load again.
	/// </summary>
	void setDictionary () {
		Spanish.Clear ();
		English.Clear ();
		Portuguese.Clear ();

		// Español
		Spanish.Add ("app_name", "Mandalas Para Colorear");
		Spanish.Add ("boton_jugar", "Jugar");
		Spanish.Add ("boton_listo", "Listo");
		Spanish.Add ("store_link", "Descarga gratis la aplicacion en");
		Spanish.Add("texto_anuncios","Anuncios en");
		Spanish.Add("texto_popup_rate","Te gusta la aplicacion?");
		Spanish.Add("texto_boton_popup_rate","Valorar");
		
		// Ingles
		English.Add ("app_name", "Mandala Coloring Pages");
		English.Add ("boton_jugar", "Play");
		English.Add ("boton_listo", "Done");
		English.Add ("store_link", "Download the application in");
		English.Add("texto_anuncios","Advertising in");
		English.Add("texto_popup_rate","You like the game?");
		English.Add("texto_boton_popup_rate","Rate");

		// Portugues
		Portuguese.Add ("app_name", "Mandalas Para Pintar");
		Portuguese.Add ("boton_jugar", "Jogar");
		Portuguese.Add ("boton_listo", "Pronto");
		Portuguese.Add ("store_link", "Download gratuito da aplicação em");
		Portuguese.Add("texto_anuncios","Publicidade em");
		Portuguese.Add("texto_popup_rate","Você gosta da aplicação?");
		Portuguese.Add("texto_boton_popup_rate","Qualificar");

	}

	/// <summary>
	/// The string of the key in the language that Awake picked.
	/// </summary>
	public static string getField(string value){
		// A key missing from the chosen table throws KeyNotFoundException instead of returning
		// null.
		return GameManager.Strings [value];
	}
}

using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts keep static state between tests, as they would across one run of the game: each test starts a new
// player in a new data folder, with the player's scenes, and sets the statics that it depends on.
static class Prueba
{
	internal static StringWriter salida;

	internal static void iniciar(SystemLanguage idioma = SystemLanguage.English)
	{
		Motor.iniciar(Directory.CreateTempSubdirectory().FullName);
		Motor.idioma = idioma;
		Console.SetOut(salida = new StringWriter());
		GameManager.popup = false;
		GameManager.ads = true;
		GameManager.atrasHabilitado = true;
		GameManager.sonidos = 1;
		GameManager.musica = 0;
		ControladorCamara.cambiar = true;
		PopupRate.descartar = false;
		PopupRate.metodo = null;
		Escenas.registrar();
	}

	// Main once the first-run notice was accepted, after its first frame.
	internal static void main(SystemLanguage idioma = SystemLanguage.English)
	{
		iniciar(idioma);
		PlayerPrefs.SetInt("avisado", 1);
		Motor.cargar("Main");
		Motor.frame();
	}

	// The game screen with Mandala1, once the ads' countdown is over.
	internal static void juego()
	{
		main();
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.clic("Mandala1");
		Motor.esperar(4.5f);
	}

	internal static GameObject objeto(string nombre) { return Motor.objetos.FirstOrDefault(g => g.name == nombre); }
	internal static float camara { get { return Camera.main.transform.position.x; } }
}

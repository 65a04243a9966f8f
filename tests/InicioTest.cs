/*
 * Tests of how the game starts. The splash scenes hand over to Main after a fixed time, Main logs
 * its ad and analytics calls, and the first-run notice is covered too. Once accepted, the notice
 * is saved in player prefs and not shown on a later load of Main, where the white background only
 * fades.
 */
using UnityEngine;
using Xunit;

public class InicioTest
{
	[Fact]
	public void ElSplashCargaMain()
	{
		Prueba.iniciar();
		Motor.cargar("WelveRo");
		// WelveRo is still loaded at 5.8 s and Main at 6.2 s, so the switch falls between the two;
		// for Solvenix it falls between 1.9 and 2.1 s.
		Motor.esperar(5.8f);
		Assert.Equal("WelveRo", Application.loadedLevelName);
		Motor.esperar(0.4f);
		Assert.Equal("Main", Application.loadedLevelName);

		Motor.cargar("Solvenix");
		Motor.esperar(1.9f);
		Assert.Equal("Solvenix", Application.loadedLevelName);
		Motor.esperar(0.2f);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void AlEmpezarPideLosAnunciosYRegistraLaPantalla()
	{
		Prueba.main();
		string salida = Prueba.salida.ToString();
		Assert.Contains("ads: banner ca-app-pub-0000000000000000/2222222222 SmartBanner created at Bottom", salida);
		Assert.Contains("ads: banner ca-app-pub-0000000000000000/2222222222 shown", salida);
		Assert.Contains("ads: interstitial ca-app-pub-0000000000000000/1111111111 loaded", salida);
		Assert.Contains("analytics: screen Mandala Coloring Pages_Main", salida);
	}

	[Fact]
	public void ElAvisoSeAceptaYElFondoBlancoSeDesvanece()
	{
		Prueba.iniciar();
		Motor.cargar("Main");
		Motor.esperar(2);
		Assert.NotNull(Prueba.objeto("Aviso"));
		Assert.NotNull(Prueba.objeto("FondoBlanco"));
		Assert.True(Jugador.clic("Aceptar"));
		Motor.esperar(1.2f);
		Assert.Null(Prueba.objeto("Aviso"));
		Assert.Null(Prueba.objeto("FondoBlanco"));
		Assert.Equal(1, PlayerPrefs.GetInt("avisado"));

		Motor.cargar("Main");
		Motor.esperar(1.5f);
		Assert.Null(Prueba.objeto("Aviso"));
		// The second load skips the notice because of the saved flag, and after 1.5 s the white
		// background still exists, only part way faded.
		Assert.True(Prueba.objeto("FondoBlanco").GetComponent<SpriteRenderer>().color.a < 1);
	}
}

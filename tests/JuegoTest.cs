/*
 * Tests of the colouring screen and what follows it: the ads countdown, painting parts of the
 * mandala, dragging and pinching within limits, saving the drawing as a JPEG, the final buttons
 * and the rate popup. Most start from Prueba.juego and tell the screen by the camera's x: 0 is the
 * presentation, 10 the categories and 20 the game. Ads, sounds, store and Android calls are
 * checked as lines in the captured console output.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JuegoTest
{
	static ControladorJuego juego { get { return ControladorJuego.instancia; } }
	static SpriteRenderer parte(int numero) { return juego.modelo.transform.FindChild("Parte" + numero).GetComponent<SpriteRenderer>(); }
	static string salida { get { return Prueba.salida.ToString(); } }
	static string[] jpegs { get { return Directory.GetFiles(Application.persistentDataPath, "*.jpeg"); } }

	[Fact]
	public void LosAnunciosCuentanEnElIdiomaYMuestranElIntersticial()
	{
		Prueba.main(SystemLanguage.Spanish);
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.clic("Mandala1");
		// One frame is enough for the countdown to read 3, and it drops by one each second. Back
		// stays disabled until the interstitial is shown, about 4 seconds in.
		Motor.frame();
		TextMesh texto = Prueba.objeto("Texto").GetComponent<TextMesh>();
		Assert.Equal("Anuncios en 3", texto.text);
		Motor.esperar(1);
		Assert.Equal("Anuncios en 2", texto.text);
		Assert.False(GameManager.atrasHabilitado);
		Motor.esperar(3);
		Assert.Contains("ads: interstitial ca-app-pub-0000000000000000/1111111111 shown", salida);
		Assert.True(GameManager.atrasHabilitado);
		Assert.Null(Prueba.objeto("Ads"));

		GameManager.determinarIntersticial();
		Assert.Contains(Object.FindObjectsOfType<ControladorAds>().Single().Sponsor, new[] { "admob", "startapp" });
	}

	[Fact]
	public void SinAnunciosLaCapaSeQuitaYAtrasFunciona()
	{
		Prueba.main();
		// Ads are switched off only after Main has logged its requests. With them off, opening a
		// mandala makes no Ads layer, and back works after 0.3 s without a countdown to wait out.
		GameManager.ads = false;
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.clic("Mandala1");
		Assert.Null(Prueba.objeto("Ads"));
		Motor.esperar(0.3f);
		Jugador.atras();
		Assert.Equal(10, Prueba.camara);
	}

	[Fact]
	public void ColorearUnaParteConElColorElegido()
	{
		Prueba.juego();
		Jugador.clic("Rojo");
		Assert.Equal(new Color(1, 0, 0), juego.Referencia.GetComponent<SpriteRenderer>().color);
		Jugador.tocar(165, 475);
		Assert.Equal(new Color(1, 0, 0), parte(1).color);
		Assert.Contains("sound: seleccionarColor", salida);
	}

	[Fact]
	public void SoloPintaUnToqueQuietoYNoAntesDeUnaDecima()
	{
		Prueba.juego();
		Jugador.clic("Azul");
		Jugador.tocar(315, 475);
		// The second tap comes at once after the first and paints nothing. After 0.1 s, a drag of
		// 10 pixels each way still paints nothing, since only a touch that stays still counts.
		Jugador.tocar(165, 475);
		Assert.Equal(Color.white, parte(1).color);
		Motor.esperar(0.1f);
		Jugador.arrastrar(160, 470, 170, 480);
		Assert.Equal(Color.white, parte(1).color);
	}

	[Fact]
	public void ArrastrarYPellizcarQuedanEnLosLimites()
	{
		Prueba.juego();
		Transform modelo = juego.modelo.transform;
		// A 20-pixel drag moves the model 0.2 units, from x 20 to 20.2. A pinch of 40 gives scale
		// 2 and one of 200 stops at 3. At scale 3 a long upward drag stops y at 4.75, and
		// shrinking to scale 1 brings y back to 3.25, so the allowed range shrinks with the scale.
		Jugador.arrastrar(240, 400, 260, 400);
		Assert.Equal(20.2f, modelo.position.x, 3);
		Jugador.pellizcar(40);
		Assert.Equal(2, modelo.localScale.x, 3);
		Jugador.pellizcar(200);
		Assert.Equal(3, modelo.localScale.x, 3);
		Jugador.arrastrar(240, 160, 240, 640);
		Assert.Equal(4.75f, modelo.position.y, 3);
		Jugador.pellizcar(-150);
		Assert.Equal(1, modelo.localScale.x, 3);
		Assert.Equal(3.25f, modelo.position.y, 3);
	}

	[Fact]
	public void ListoGuardaElJpegDeLaMitadCentral()
	{
		Prueba.juego();
		Jugador.clic("Listo");
		byte[] jpeg = File.ReadAllBytes(jpegs.Single());
		// A JPEG start-of-frame segment (FF C0) begins with two length bytes and one precision
		// byte, then gives height and width as big-endian 16-bit numbers. So the saved image is
		// 400 pixels high and 480 wide.
		int sof = Enumerable.Range(0, jpeg.Length).First(i => jpeg[i] == 0xFF && jpeg[i + 1] == 0xC0);
		Assert.Equal(400, jpeg[sof + 5] * 256 + jpeg[sof + 6]);
		Assert.Equal(480, jpeg[sof + 7] * 256 + jpeg[sof + 8]);
		Assert.True(juego.ImgScreenShot.activeInHierarchy);
		Assert.True(juego.BotoneraFinal.activeInHierarchy);
		// Checked only after a frame, since Object.Destroy queues a GameObject in
		// Motor.porDestruir rather than marking it destroyed at once.
		Motor.frame();
		Assert.False(juego.modelo);
	}

	[Fact]
	public void ListoSinDibujoMuestraLosBotonesFinales()
	{
		Prueba.juego();
		Motor.entrada(KeyCode.Escape);
		Jugador.clic("Listo");
		Assert.Empty(jpegs);
		Assert.True(juego.BotoneraFinal.activeInHierarchy);
	}

	[Fact]
	public void LosBotonesFinales()
	{
		Prueba.juego();
		// With rate already 1, Reiniciar and Menu act at once; with it at 0, as in the next two
		// tests, they first bring up the rate popup.
		PlayerPrefs.SetInt("rate", 1);
		Jugador.clic("Listo");
		Jugador.clic("Share");
		Assert.Contains("android: startActivity android.content.Intent setAction(ACTION_SEND) putExtra(EXTRA_SUBJECT, Mandala Coloring Pages) putExtra(EXTRA_TEXT, Download the application in : https://play.google.com/store/apps/details?id=com.welveRo.mandalas.para.colorear) putExtra(EXTRA_STREAM, android.net.Uri file:///" + jpegs.Single() + ") setType(image/jpeg)", salida);
		Jugador.clic("Rate");
		Assert.Contains("application: open https://play.google.com/store/apps/details?id=com.welveRo.mandalas.para.colorear", salida);
		Jugador.clic("Reiniciar");
		Assert.Equal(new Vector3(20, 0, 0), juego.modelo.transform.position);
		Assert.True(juego.BotonListo.activeInHierarchy);
		Assert.NotNull(Prueba.objeto("Ads"));
		Motor.esperar(0.3f);
		Jugador.clic("Listo");
		Jugador.clic("Menu");
		Assert.Equal(0, Prueba.camara);
	}

	[Fact]
	public void ValorarGuardaYAbreLaTiendaYNoVuelveAPreguntar()
	{
		Prueba.juego();
		Jugador.clic("Listo");
		Jugador.clic("Menu");
		Assert.Equal(20, Prueba.camara);
		Assert.Equal("Rate", Prueba.objeto("Valorar").transform.FindChild("Text").GetComponent<UnityEngine.UI.Text>().text);
		// While the rate popup is open, Rate, Share and back do nothing: no store page, no share
		// intent, and the camera stays at 20.
		Jugador.clic("Rate");
		Jugador.clic("Share");
		Jugador.atras();
		Assert.DoesNotContain("application: open", salida);
		Assert.DoesNotContain("startActivity", salida);
		Assert.Equal(20, Prueba.camara);

		Jugador.clic("Valorar");
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
		Assert.Contains("application: open", salida);
		Assert.Null(Prueba.objeto("PopupRate"));
		Assert.True(GameManager.atrasHabilitado);
		Jugador.clic("Menu");
		Assert.Equal(0, Prueba.camara);
	}

	[Fact]
	public void CerrarRetomaLaAccionUnaVezPorSesion()
	{
		Prueba.juego();
		Jugador.clic("Listo");
		Jugador.clic("Reiniciar");
		// Reiniciar has brought up the popup and removed the model. Cerrar carries out the held
		// action and restores the model, and the popup does not come back, so Menu goes straight
		// to 0 while rate stays 0.
		Assert.NotNull(Prueba.objeto("PopupRate"));
		Assert.False(juego.modelo);
		Jugador.clic("Cerrar");
		Assert.True(juego.modelo);
		Assert.Null(Prueba.objeto("PopupRate"));
		Motor.esperar(0.3f);
		Jugador.clic("Listo");
		Jugador.clic("Menu");
		Assert.Equal(0, Prueba.camara);
		Assert.Equal(0, PlayerPrefs.GetInt("rate"));
	}

	[Fact]
	public void AtrasEnElJuegoVuelveALasCategoriasSoloTrasLaCuenta()
	{
		Prueba.main();
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.clic("Mandala1");
		Motor.esperar(0.3f);
		// Back during the countdown leaves the camera on the game. After the countdown, back
		// returns to the categories, makes the Ads layer again and removes the model, which was
		// kept in a local so the old one is checked.
		Jugador.atras();
		Assert.Equal(20, Prueba.camara);
		Motor.esperar(4);
		GameObject modelo = juego.modelo;
		Jugador.atras();
		Assert.Equal(10, Prueba.camara);
		Assert.NotNull(Prueba.objeto("Ads"));
		Assert.False(modelo);
	}
}

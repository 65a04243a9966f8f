/*
 * Tests of the presentation and categories screens: texts and art in the chosen language, the
 * button sound, the back key and exit popup, and the header and footer sizes. They also cover the
 * camera moving between screens, which it does only once a quarter second has passed since its
 * last move.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PantallasTest
{
	[Fact]
	public void JugarLlevaALasCategoriasConSonidoYColor()
	{
		Prueba.main(SystemLanguage.Spanish);
		Assert.Equal("Jugar", Prueba.objeto("Text").GetComponent<Text>().text);
		Assert.Equal("presentacion_es", Prueba.objeto("Presentacion").transform.FindChild("Presentacion").GetComponent<SpriteRenderer>().sprite.name);
		Jugador.clic("Jugar");
		Assert.Equal(10, Prueba.camara);
		// The button sound is logged at (10, 0, 0), where the camera has just moved.
		Assert.Contains("sound: botones at (10, 0, 0)", Prueba.salida.ToString());
		Assert.Equal(Camera.main.GetComponent<GameManager>().colorFondo, Camera.main.backgroundColor);
	}

	[Fact]
	public void AtrasEnLaPresentacionSaleSiEstaHabilitado()
	{
		Prueba.main();
		GameManager.atrasHabilitado = false;
		Jugador.atras();
		// Motor.termino shows whether the game quit; back on the presentation quits only while
		// atrasHabilitado is true.
		Assert.False(Motor.termino);
		GameManager.atrasHabilitado = true;
		Jugador.atras();
		Assert.True(Motor.termino);
	}

	[Fact]
	public void SalirPreguntaConElFondoOscuro()
	{
		Prueba.main();
		Jugador.clic("Salir");
		Motor.esperar(0.5f);
		Assert.True(GameManager.popup);
		Assert.NotNull(Prueba.objeto("fondoNegro"));
		// The taps at (140, 350) and (340, 350) land on the exit popup's two answers: the first
		// closes it with its dark background, and the second quits the game within 2 s.
		Jugador.tocar(140, 350);
		Motor.esperar(1);
		Assert.Null(Prueba.objeto("PopupSalir"));
		Assert.Null(Prueba.objeto("fondoNegro"));
		Assert.False(GameManager.popup);
		Assert.False(Motor.termino);

		Jugador.clic("Salir");
		Motor.esperar(0.5f);
		Jugador.tocar(340, 350);
		Motor.esperar(2);
		Assert.True(Motor.termino);
	}

	[Fact]
	public void LasCategoriasLlenanElAnchoYAbrenElJuego()
	{
		Prueba.main();
		Bounds cabecera = Prueba.objeto("Header").renderer.bounds, pie = Prueba.objeto("Footer").renderer.bounds;
		// Header and footer both span 4.8 units, the header's top edge at y 4 and the footer's
		// bottom edge at y -4.
		Assert.Equal(4.8f, cabecera.size.x, 3);
		Assert.Equal(4, cabecera.center.y + cabecera.extents.y, 3);
		Assert.Equal(4.8f, pie.size.x, 3);
		Assert.Equal(-4, pie.center.y - pie.extents.y, 3);
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.atras();
		Assert.Equal(0, Prueba.camara);
		Assert.False(Motor.termino);

		Motor.esperar(0.3f);
		Jugador.clic("Jugar");
		Motor.esperar(0.3f);
		Jugador.clic("Mandala1");
		Assert.Equal(20, Prueba.camara);
		Assert.Equal(new Vector3(20, 0, 0), ControladorJuego.instancia.modelo.transform.position);
	}

	[Fact]
	public void LaCamaraNoSeMueveOtraVezAntesDeUnCuartoDeSegundo()
	{
		Prueba.main();
		Jugador.clic("Jugar");
		// With no wait between the clicks, the second is ignored, so the camera stays on the
		// categories and no game or Ads layer is made.
		Jugador.clic("Mandala1");
		Assert.Equal(10, Prueba.camara);
		Assert.Null(Prueba.objeto("Ads"));
		Assert.Null(ControladorJuego.instancia.modelo);
	}
}

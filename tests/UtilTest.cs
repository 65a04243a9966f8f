/*
 * Tests of Util's helpers: sizing a background and resizing sprites by units, by percentage and by
 * width, stopping time with hideUnity, a slow animation speed, and font sizes fitted to the screen
 * width.
 */
using UnityEngine;
using Xunit;

public class UtilTest
{
	static void tamaño(GameObject o, float ancho, float alto)
	{
		Assert.Equal(ancho, o.renderer.bounds.size.x, 3);
		Assert.Equal(alto, o.renderer.bounds.size.y, 3);
	}

	[Fact]
	public void LosCambiosDeTamaño()
	{
		Prueba.main();
		Util util = Util.instancia;
		GameObject categorias = Prueba.objeto("Categorias");
		util.crearFondo(categorias);
		GameObject fondo = categorias.transform.FindChild("Fondo").gameObject;
		Assert.Equal(10, fondo.transform.position.x);
		tamaño(fondo, 4.8f, 8);
		util.resize(fondo, 2, 3);
		// resize takes height before width: (2, 3) gives 3 wide and 2 high.
		tamaño(fondo, 3, 2);
		util.resizePorcentaje(fondo, 50);
		tamaño(fondo, 2.4f, 2);
		// Percentages are of the 4.8 by 8 background size: 50 alone sets the width to 2.4 and
		// keeps the height, and (25, 50) gives 1.2 by 4.
		util.resizePorcentaje(fondo, 25, 50);
		tamaño(fondo, 1.2f, 4);
		util.resizeBySize(fondo, 2.4f);
		// resizeBySize keeps the proportion: a width of 2.4 doubles 1.2 by 4 into 2.4 by 8.
		tamaño(fondo, 2.4f, 8);
	}

	[Fact]
	public void OcultarDetieneElTiempoDelJuego()
	{
		Prueba.main();
		Util.instancia.hideUnity();
		for (int i = 0; i < 60; i++) Motor.frame();
		// While hidden, 60 frames leave the white background's alpha at 1, so its fade does not
		// run.
		Assert.Equal(1, Prueba.objeto("FondoBlanco").GetComponent<SpriteRenderer>().color.a);
		Util.instancia.showUnity();
		Motor.esperar(2.2f);
		Assert.Null(Prueba.objeto("FondoBlanco"));
	}

	[Fact]
	public void UnaVelocidadLentaEmpiezaAlPrincipio()
	{
		Prueba.iniciar();
		Motor.cargar("WelveRo");
		GameObject logo = Prueba.objeto("WelveRo");
		Util.instancia.animacion(logo, "introFin", 0.5f);
		Motor.esperar(1);
		Assert.Equal(0.5f, logo.animation["introFin"].normalizedTime, 2);
	}

	[Fact]
	public void LetrasSegunElAnchoYElBannerQuitado()
	{
		Prueba.main();
		GUIText texto = new GameObject("texto").AddComponent<GUIText>();
		texto.fontSize = 20;
		Camera.main.GetComponent<GameManager>().checkFontSize();
		Assert.Equal(12, texto.fontSize);
		GameManager.destruirBanner();
		Assert.Contains("ads: banner ca-app-pub-0000000000000000/2222222222 destroyed", Prueba.salida.ToString());
	}
}

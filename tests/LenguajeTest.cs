/*
 * Tests that the system language picks the texts. Adding GameLanguages fills GameManager.Strings
 * in Portuguese and falls back to English for an unknown language. Reloading Main picks the
 * language again, leaving the Portuguese table at 7 entries and printing no exception.
 */
using UnityEngine;
using Xunit;

public class LenguajeTest
{
	[Fact]
	public void ElIdiomaDelSistemaEligeLosTextos()
	{
		Prueba.iniciar(SystemLanguage.Portuguese);
		new GameObject("idiomas").AddComponent<GameLanguages>();
		Assert.Equal(GameManager.Language.Portugues, GameManager.idioma);
		Assert.Equal("Jogar", GameManager.Strings["boton_jugar"]);
		Assert.Equal("Pronto", GameLanguages.getField("boton_listo"));

		Motor.idioma = SystemLanguage.Unknown;
		new GameObject("idiomas").AddComponent<GameLanguages>();
		Assert.Equal(GameManager.Language.English, GameManager.idioma);
		Assert.Equal("Play", GameManager.Strings["boton_jugar"]);
	}

	[Fact]
	public void MainSeCargaOtraVezYEligeElIdiomaDeNuevo()
	{
		Prueba.main(SystemLanguage.Spanish);
		Motor.idioma = SystemLanguage.Portuguese;
		Application.LoadLevel(Application.loadedLevel);
		Motor.frame();
		Assert.Equal(GameManager.Language.Portugues, GameManager.idioma);
		Assert.Equal(7, GameLanguages.Portuguese.Count);
		Assert.DoesNotContain("exception", Prueba.salida.ToString());
	}
}

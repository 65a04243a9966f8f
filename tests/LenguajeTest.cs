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
	}
}

using UnityEngine;
using Xunit;

public class InicioTest
{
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
		Assert.True(Prueba.objeto("FondoBlanco").GetComponent<SpriteRenderer>().color.a < 1);
	}
}

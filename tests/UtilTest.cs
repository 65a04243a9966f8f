using UnityEngine;
using Xunit;

public class UtilTest
{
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
}

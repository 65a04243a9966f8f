/*
 * Tests of music on the camera's AudioSource. The static switch ReproducirMusica.reproducirMusica
 * starts or stops it on the next frame and saves the choice under "musica", and the choice
 * survives a reload of Main. Each screen sets its own clip and volume, and GameManager.sonidos at
 * 0 silences button sounds.
 */
using UnityEngine;
using Xunit;

public class SonidoTest
{
	[Fact]
	public void LaMusicaSigueLoGuardadoYElInterruptor()
	{
		Prueba.main();
		Assert.False(Camera.main.audio.isPlaying);
		ReproducirMusica.reproducirMusica = true;
		Motor.frame();
		Assert.True(Camera.main.audio.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("musica"));

		Motor.cargar("Main");
		Motor.frame();
		Assert.True(Camera.main.audio.isPlaying);
		ReproducirMusica.reproducirMusica = false;
		Motor.frame();
		Assert.False(Camera.main.audio.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("musica"));
	}

	[Fact]
	public void LaMusicaDeCadaPantallaYLosEfectosApagados()
	{
		Prueba.main();
		ReproducirMusica musica = Camera.main.GetComponent<ReproducirMusica>();
		GameManager.musica = 1;
		musica.reproducirMusicaJugar();
		Assert.Equal(musica.musicaJuego[0], Camera.main.audio.clip);
		Assert.True(Camera.main.audio.isPlaying);
		musica.reproducirMusicaPresentacion();
		Assert.Equal(musica.musicaPresentacion, Camera.main.audio.clip);
		Assert.Equal(0.3f, Camera.main.audio.volume);

		GameManager.sonidos = 0;
		Jugador.clic("Jugar");
		Assert.DoesNotContain("sound: botones", Prueba.salida.ToString());
	}
}

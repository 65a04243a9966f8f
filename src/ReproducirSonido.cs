/*
 * Plays a one-shot clip at the camera's current x whenever GameManager.sonidos is 1.
 */
using UnityEngine;

public class ReproducirSonido {
	public static void sonido (AudioClip sonido) {
		if(GameManager.sonidos == 1) {
			AudioSource.PlayClipAtPoint(sonido, new Vector2(ControladorCamara.POSICION_ACTUAL,0));
		}
	}
}

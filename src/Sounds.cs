/*
 * Holds the sound clips for color and button actions and exposes the first Sounds to wake as
 * instancia.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {
	public static Sounds instancia = null;
	public AudioClip seleccionarColor;
	public AudioClip asignarColor;
	public AudioClip borrarColor;
	public AudioClip botones;

	void Awake(){
		if (instancia == null) {
			instancia = this;
		}
	}
}

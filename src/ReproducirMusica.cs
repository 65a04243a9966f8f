/*
 * Keeps the AudioSource in step with the static reproducirMusica flag: each frame it starts or
 * stops playback to match, and saves the choice as the "musica" preference, which Start reads to
 * set the initial state. The jugar and presentacion methods swap clips and play only when
 * GameManager.musica is 1.
 */
using UnityEngine;

public class ReproducirMusica : MonoBehaviour {

	public static bool reproducirMusica;

	public AudioClip musicaPresentacion;
	public AudioClip[] musicaJuego = new AudioClip[1];

	void Start () {
		reproducirMusica = false;
		if(PlayerPrefs.GetInt("musica") == 1){
			audio.Play ();
			reproducirMusica = true;
		}
	}
	
	void  Update () {
		if(reproducirMusica) {
			if(!audio.isPlaying){
				reproducir();
			}
		} else {
			if(audio.isPlaying){
				apagar();
			}
		}
	}
	
	void reproducir(){
		PlayerPrefs.SetInt ("musica", 1);
		audio.Play();
		reproducirMusica = true;
	}
	
	void apagar(){
		PlayerPrefs.SetInt ("musica", 0);
		audio.Stop();
		reproducirMusica = false;
	}
	
	public void reproducirMusicaJugar(){
		audio.Stop ();
		// The int Random.Range excludes its upper bound, so any index from 0 to Length-1 can be
		// picked.
		audio.clip = musicaJuego [Random.Range(0, musicaJuego.Length)];
		if (GameManager.musica == 1) {
			audio.Play ();
		}
	}

	public void reproducirMusicaPresentacion(){
		if (audio.clip != musicaPresentacion) {
			audio.Stop ();
			audio.volume = 0.3f;
			audio.clip = musicaPresentacion;
			if (GameManager.musica == 1) {
				audio.Play ();
			}
		}
	}
}

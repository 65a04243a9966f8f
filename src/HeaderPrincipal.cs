/*
 * Exposes the first HeaderPrincipal to wake as the static instancia; later ones leave it
 * unchanged.
 */
using UnityEngine;

public class HeaderPrincipal : MonoBehaviour {
	public static HeaderPrincipal instancia = null;
	
	void Awake(){
		if (instancia == null) {
			instancia = this;
		}
	}
}

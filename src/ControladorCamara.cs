/*
 * Moves the main camera along x between screens at 0, 10 and 20, and records the new x in
 * POSICION_ACTUAL for other scripts to test. After each switch a static flag blocks further
 * switches for a quarter second, and cambiarCamara returns whether the move happened.
 */
using UnityEngine;

public class ControladorCamara: MonoBehaviour {

	
	public const int POSICION_PRESENTACION = 0;
	public const int POSICION_NIVELES = 10;
	public const int POSICION_JUEGO = 20;
	
	public static bool cambiar = true;
	public static ControladorCamara instancia;
	
	public static int POSICION_ACTUAL;
	
	
	void Awake(){
		if(instancia == null)
		{
			instancia = this;
		}
		POSICION_ACTUAL = POSICION_PRESENTACION;
	}
	
	public bool cambiarCamara(GameObject o)
	{
		if(cambiar)
		{
			cambiar = false;
			transform.position = new Vector3(o.transform.position.x,transform.position.y,transform.position.z);
			
			POSICION_ACTUAL = (int)o.transform.position.x;
			
			Invoke("habilitarCambiar", 0.25f);
			
			return true;
		}
		return false;
	}
	
	private void habilitarCambiar()
	{
		cambiar = true;
	}
	
}

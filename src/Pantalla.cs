/*
 * Finds the child "Fondo" at Awake, and setSize can scale it uniformly to the screen width less a
 * margin on each side.
 */
using UnityEngine;

public class Pantalla : MonoBehaviour {
	public bool izquierda;
	private GameObject fondo;
	
	private float margenes = 0.5f;
		
	void Awake () {
		fondo = transform.FindChild ("Fondo").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void setSize(){
		// With a view 10 units wide, the target width is 10 - 0.5*2 = 9 units.
		float width = Util.instancia.worldScreenWidth - (margenes * 2);
		float localWidth = ((width * fondo.transform.localScale.x) / fondo.renderer.bounds.size.x);
		fondo.transform.localScale = new Vector3(localWidth, localWidth, 1);
	}
}

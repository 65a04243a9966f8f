// Stand-in for the Unity player on a phone: a finger on the screen, the back key and the buttons, one line of
// input at a time, and what the camera shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// A button's wiring as Unity keeps it in the scene file: the component, its method and the argument.
public class Boton : Component
{
	public string nombre;
	public Component destino;
	public string metodo;
	public GameObject argumento;
}

public static class Jugador
{
	const string uso = "usage: tap X Y | drag X1 Y1 X2 Y2 | pinch PIXELS | back | click NAME | wait SECONDS | look";

	static void Main(string[] args)
	{
		string nivel = "WelveRo", datos = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "mandalas");
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--data") datos = args[++i]; else nivel = args[i];
		Motor.iniciar(datos);
		Escenas.registrar();
		Motor.cargar(nivel);
		for (string linea; !Motor.termino && (linea = Console.ReadLine()) != null; )
			if (!ejecutar(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries))) Console.WriteLine(uso);
	}

	static bool ejecutar(string[] p)
	{
		if (p.Length == 0 || p[0].StartsWith("#")) return true;
		float[] n = p.Skip(1).Select(t => float.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		switch (p[0] + n.Length)
		{
			case "click1": clic(p[1]); return true;
			case "back0": atras(); return true;
		}
		if (n.Any(float.IsNaN)) return false;
		switch (p[0] + n.Length)
		{
			case "tap2": tocar(n[0], n[1]); return true;
			case "drag4": arrastrar(n[0], n[1], n[2], n[3]); return true;
			case "pinch1": pellizcar(n[0]); return true;
			case "wait1": Motor.esperar(n[0]); return true;
			case "look0": mirar(); return true;
		}
		return false;
	}

	public static void tocar(float x, float y)
	{
		dedo(TouchPhase.Began, x, y, 0, 0);
		dedo(TouchPhase.Ended, x, y, 0, 0);
	}

	public static void arrastrar(float x1, float y1, float x2, float y2)
	{
		dedo(TouchPhase.Began, x1, y1, 0, 0);
		for (int i = 1; i <= 10; i++) dedo(TouchPhase.Moved, x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10, (x2 - x1) / 10, (y2 - y1) / 10);
		dedo(TouchPhase.Ended, x2, y2, 0, 0);
	}

	static void dedo(TouchPhase fase, float x, float y, float dx, float dy)
	{
		Motor.entrada(null, toque(0, fase, x, y, dx, dy));
		Motor.frame();
	}

	static Touch toque(int dedo, TouchPhase fase, float x, float y, float dx, float dy)
	{
		return new Touch { fingerId = dedo, phase = fase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}

	// Two fingers 200 pixels apart about the centre of the screen move apart by the pixels given (below 0, closer).
	public static void pellizcar(float pixeles)
	{
		float x = Screen.width / 2f, y = Screen.height / 2f, d = (200 + pixeles) / 2;
		Motor.entrada(null, toque(0, TouchPhase.Moved, x - d, y, -pixeles / 2, 0), toque(1, TouchPhase.Moved, x + d, y, pixeles / 2, 0));
		Motor.frame();
	}

	public static void atras()
	{
		Motor.entrada(KeyCode.Escape);
		Motor.frame();
	}

	// A click on an active button: its method runs, then a frame.
	public static bool clic(string nombre)
	{
		Boton b = UnityEngine.Object.FindObjectsOfType<Boton>().FirstOrDefault(b => (b.nombre ?? b.gameObject.name) == nombre);
		if (!b)
		{
			Console.WriteLine("no active button " + nombre);
			return false;
		}
		try { b.destino.GetType().GetMethod(b.metodo).Invoke(b.destino, b.argumento ? new object[] { b.argumento } : null); }
		catch (TargetInvocationException e) { Motor.fallo(b.metodo, e.InnerException); }
		Motor.frame();
		return true;
	}

	// The camera's screen, then each visible object: its name, colour, rectangle in pixels from the bottom-left, text.
	public static void mirar()
	{
		Camera camara = Camera.main;
		Console.WriteLine("screen " + Screen.width + "x" + Screen.height + ", camera at x " + camara.transform.position.x + ", background " + hex(camara.backgroundColor));
		foreach (GameObject g in Motor.objetos.Where(g => g.activeInHierarchy))
		{
			SpriteRenderer s = g.GetComponent<SpriteRenderer>();
			Image imagen = g.GetComponent<Image>();
			Boton b = g.GetComponent<Boton>();
			string texto = g.GetComponent<Text>()?.text ?? g.GetComponent<TextMesh>()?.text;
			Rect r = camara.enPantalla(s && s.sprite ? s.bounds : new Bounds(g.transform.position, Vector3.zero));
			if (!(s && s.sprite || b || texto != null) || r.x > Screen.width || r.x + r.width < 0 || r.y > Screen.height || r.y + r.height < 0) continue;
			Console.WriteLine("  " + g.name + (b ? " [button " + (b.nombre ?? g.name) + "]" : "")
				+ (s || imagen ? " " + hex(s ? s.color : imagen.color) : "")
				+ (r.width > 0 ? FormattableString.Invariant($" x {r.x:0}-{r.x + r.width:0} y {r.y:0}-{r.y + r.height:0}") : FormattableString.Invariant($" at {r.x:0},{r.y:0}"))
				+ (texto != null ? " \"" + texto + "\"" : ""));
		}
	}

	static string hex(Color c)
	{
		return "#" + string.Concat(new[] { c.r, c.g, c.b, c.a }.Select(v => ((int)Math.Round(Mathf.Clamp(v, 0, 1) * 255)).ToString("X2")));
	}
}

// Stand-in for the Unity player's runtime: the loaded level's objects and the frame loop, and the host-side API
// with which stubs/Player and the tests register levels, prefabs and layers, set the screen, language and data
// folder, feed input and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	class Rutina
	{
		internal MonoBehaviour dueño;
		internal IEnumerator pasos;
		internal object espera;
		internal int frame;
		internal float hora;
	}

	class Invocacion
	{
		internal MonoBehaviour dueño;
		internal string metodo;
		internal float hora;
	}

	public static class Motor
	{
		internal static List<GameObject> objetos = new List<GameObject>();
		internal static List<GameObject> porDestruir = new List<GameObject>();
		internal static List<Invocacion> invocaciones = new List<Invocacion>();
		static List<Rutina> rutinas = new List<Rutina>();
		static List<KeyValuePair<string, Action>> niveles = new List<KeyValuePair<string, Action>>();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		internal static Dictionary<string, int> capas = new Dictionary<string, int>();
		static bool construyendo, enPrefab;
		static int frames, pendiente = -1;
		internal static int nivel;

		public static bool termino;
		public static string datos;
		public static SystemLanguage idioma;
		public static int ancho, alto;

		// A new player: no level, no prefab, time 0, the machine's language, a 480x800 screen, data in the folder given.
		public static void iniciar(string carpeta)
		{
			foreach (GameObject g in objetos.ToList()) eliminar(g);
			niveles.Clear(); prefabs.Clear(); capas.Clear(); capas["Default"] = 0;
			Time.time = 0; Time.timeScale = 1;
			termino = false;
			ancho = 480; alto = 800;
			string lengua = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
			idioma = lengua == "es" ? SystemLanguage.Spanish : lengua == "en" ? SystemLanguage.English : lengua == "pt" ? SystemLanguage.Portuguese : SystemLanguage.Unknown;
			datos = Directory.CreateDirectory(carpeta).FullName;
			PlayerPrefs.valores = null;
		}

		public static void registrarNivel(string nombre, Action construir) { niveles.Add(new KeyValuePair<string, Action>(nombre, construir)); }
		public static void registrarCapa(string nombre, int numero) { capas[nombre] = numero; }

		// A prefab is an asset: it is not in the level, and its scripts never wake.
		public static GameObject registrarPrefab(Func<GameObject> construir)
		{
			construyendo = enPrefab = true;
			GameObject g = construir();
			construyendo = enPrefab = false;
			return prefabs[g.name] = g;
		}

		public static void cargar(string nombre) { cargar(indice(nombre)); }

		internal static int indice(string nombre) { return niveles.FindIndex(n => n.Key == nombre); }
		internal static string nombreNivel { get { return niveles[nivel].Key; } }

		static void cargar(int numero)
		{
			foreach (GameObject g in objetos.ToList()) eliminar(g);
			rutinas.Clear(); invocaciones.Clear(); porDestruir.Clear();
			nivel = numero;
			Console.WriteLine("level: " + nombreNivel);
			construyendo = true;
			niveles[numero].Value();
			construyendo = false;
			foreach (GameObject g in objetos.Where(g => !g.transform.parent).ToList()) despertarTodo(g);
		}

		internal static void cargarAlFinal(int numero) { pendiente = numero; }

		// The input of the next frame: the back key and the touches on the screen.
		public static void entrada(KeyCode? tecla, params Touch[] toques)
		{
			Input.tecla = tecla;
			Input.toques = toques;
		}

		// The frames of the seconds given, at 30 a second, or until the game quits.
		public static void esperar(float segundos)
		{
			for (int i = 0; i < System.Math.Round(segundos * 30) && !termino; i++) frame();
		}

		public static void frame()
		{
			frames++;
			Time.deltaTime = Time.timeScale / 30f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in scripts())
				if (!m.iniciado) { m.iniciado = true; m.mensaje("Start"); }
			foreach (MonoBehaviour m in scripts())
				if (m.iniciado && m.gameObject.activeInHierarchy) m.mensaje("Update");
			foreach (Invocacion i in invocaciones.Where(i => i.hora <= Time.time).ToList())
			{
				invocaciones.Remove(i);
				if (i.dueño) i.dueño.mensaje(i.metodo);
			}
			foreach (Rutina r in rutinas.Where(r => r.espera is WaitForSeconds ? r.hora <= Time.time : r.espera == null && r.frame < frames).ToList())
				avanzar(r);
			foreach (Animation a in Object.FindObjectsOfType<Animation>()) a.muestrear();
			foreach (GameObject g in porDestruir.ToList()) eliminar(g);
			porDestruir.Clear();
			foreach (Rutina r in rutinas.Where(r => r.espera is WaitForEndOfFrame).ToList()) avanzar(r);
			entrada(null);
			if (pendiente >= 0) { int n = pendiente; pendiente = -1; cargar(n); }
		}

		static List<MonoBehaviour> scripts()
		{
			return objetos.Where(g => g.activeInHierarchy && !porDestruir.Contains(g)).SelectMany(g => g.componentes.OfType<MonoBehaviour>()).Where(m => m.despierto).ToList();
		}

		// A coroutine runs to its next yield; it ends with its object.
		internal static void avanzar(Rutina r)
		{
			rutinas.Remove(r);
			try { if (!r.dueño || !r.pasos.MoveNext()) return; }
			catch (Exception e) { fallo(r.dueño.GetType().Name, e); return; }
			r.espera = r.pasos.Current;
			r.frame = frames;
			if (r.espera is WaitForSeconds w) r.hora = Time.time + w.segundos;
			rutinas.Add(r);
		}

		internal static void fallo(string donde, Exception e) { Console.WriteLine("exception in " + donde + ": " + e); }

		internal static void registrar(GameObject g)
		{
			if (!enPrefab) objetos.Add(g);
		}

		internal static void despertarTodo(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.componentes.ToList()) despertar(c);
			foreach (Transform h in g.transform.hijos.ToList()) despertarTodo(h.gameObject);
		}

		// Awake: not while a level or prefab is being built; at once for a copy; for an inactive object when it is activated.
		internal static void despertar(Component c)
		{
			if (construyendo || !(c is MonoBehaviour m) || m.despierto) return;
			m.despierto = true;
			m.mensaje("Awake");
		}

		static void eliminar(GameObject g)
		{
			foreach (Transform h in g.transform.hijos.ToList()) eliminar(h.gameObject);
			g.transform.parent = null;
			g.destruido = true;
			g.componentes.ForEach(c => c.destruido = true);
			objetos.Remove(g);
		}

		// Instantiate: copies the hierarchy with its components, and points the copies' references into the original at the copies.
		internal static GameObject copiar(GameObject original, Vector3 posicion)
		{
			Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
			construyendo = true;
			GameObject copia = duplicar(original, null, mapa);
			copia.transform.localPosition = posicion;
			foreach (Component c in mapa.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && mapa.TryGetValue(o, out Object nuevo)) f.SetValue(c, nuevo);
			construyendo = false;
			despertarTodo(copia);
			return copia;
		}

		static GameObject duplicar(GameObject o, Transform padre, Dictionary<Object, Object> mapa)
		{
			GameObject g = new GameObject(o.name) { layer = o.layer, activo = o.activo };
			mapa[o] = g;
			mapa[o.transform] = g.transform;
			g.transform.parent = padre;
			g.transform.localPosition = o.transform.localPosition;
			g.transform.localScale = o.transform.localScale;
			foreach (Component c in o.componentes.Skip(1))
			{
				Component n = c.copia();
				mapa[c] = n;
				g.agregar(n);
			}
			foreach (Transform h in o.transform.hijos) duplicar(h.gameObject, g.transform, mapa);
			return g;
		}
	}
}

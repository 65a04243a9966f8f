// Stand-in for the Unity engine's application, saved preferences, resources, input, coroutine waits,
// animation, sound and Android bridge, with only the members that the game's scripts call. Sound and the
// Android bridge are device stand-ins: they print what they are asked to do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SystemLanguage { English, Portuguese, Spanish, Unknown }

	public static class Application
	{
		public static string loadedLevelName { get { return Motor.nombreNivel; } }
		public static int loadedLevel { get { return Motor.nivel; } }
		public static bool isEditor { get { return false; } }
		public static string persistentDataPath { get { return Motor.datos; } }
		public static SystemLanguage systemLanguage { get { return Motor.idioma; } }

		public static void LoadLevel(string nombre) { Motor.cargarAlFinal(Motor.indice(nombre)); }
		public static void LoadLevel(int numero) { Motor.cargarAlFinal(numero); }
		public static void Quit() { Console.WriteLine("application: quit"); Motor.termino = true; }
		public static void OpenURL(string url) { Console.WriteLine("application: open " + url); }
	}

	// Kept in a file in persistentDataPath, one key=value a line.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> valores;

		static string archivo { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> leer()
		{
			if (valores == null)
				valores = File.Exists(archivo) ? File.ReadAllLines(archivo).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			return valores;
		}

		public static int GetInt(string clave) { return leer().TryGetValue(clave, out int valor) ? valor : 0; }
		public static bool HasKey(string clave) { return leer().ContainsKey(clave); }
		public static void SetInt(string clave, int valor) { leer()[clave] = valor; guardar(); }
		public static void DeleteAll() { leer().Clear(); guardar(); }
		static void guardar() { File.WriteAllLines(archivo, valores.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Resources
	{
		public static Object Load(string nombre) { return Motor.prefabs.TryGetValue(nombre, out GameObject prefab) ? prefab : null; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	// Keys and touches as the host feeds them for one frame.
	public static class Input
	{
		internal static KeyCode? tecla;
		internal static Touch[] toques = new Touch[0];

		public static int touchCount { get { return toques.Length; } }
		public static Touch GetTouch(int indice) { return toques[indice]; }
		public static bool GetKeyDown(KeyCode clave) { return tecla == clave; }
	}

	public class WaitForSeconds
	{
		internal float segundos;

		public WaitForSeconds(float segundos) { this.segundos = segundos; }
	}

	public class WaitForEndOfFrame { }

	public class AnimationState
	{
		public float speed = 1, length;
		internal float time;
		internal string nombre;
		internal bool reproduciendo;
		internal Action<GameObject, float> muestra;
		internal KeyValuePair<float, string>[] eventos;

		// Host side: a named clip, what it sets by its normalized time, and the methods that it sends at given times.
		internal AnimationState(string nombre, float largo, Action<GameObject, float> muestra = null, params KeyValuePair<float, string>[] eventos)
		{
			this.nombre = nombre;
			length = largo;
			this.muestra = muestra;
			this.eventos = eventos;
		}

		public float normalizedTime { get { return time / length; } set { time = value * length; } }
		internal AnimationState copia() { return (AnimationState)MemberwiseClone(); }
	}

	public class Animation : Component
	{
		internal List<AnimationState> clips = new List<AnimationState>();

		public AnimationState this[string nombre] { get { return clips.FirstOrDefault(c => c.nombre == nombre); } }
		public void Play() { Play(clips[0].nombre); }
		public void Play(string nombre) { clips.ForEach(c => c.reproduciendo = c.nombre == nombre); }

		// One frame of the playing clip: its time moves by speed, it sets what it animates, sends the events that
		// it passed, and stops at either end, rewound.
		internal void muestrear()
		{
			foreach (AnimationState c in clips.Where(c => c.reproduciendo).ToList())
			{
				float antes = c.time, despues = antes + Time.deltaTime * c.speed;
				c.time = Mathf.Clamp(despues, 0, c.length);
				if (c.muestra != null) c.muestra(gameObject, c.normalizedTime);
				foreach (KeyValuePair<float, string> e in c.eventos)
					if (c.speed >= 0 ? antes <= e.Key && e.Key < despues : despues < e.Key && e.Key <= antes) SendMessage(e.Value);
				if (despues > c.length || despues < 0) { c.reproduciendo = false; c.time = 0; }
			}
		}

		internal override Component copia()
		{
			Animation a = (Animation)base.copia();
			a.clips = clips.Select(c => c.copia()).ToList();
			return a;
		}
	}

	public class AudioClip : Object
	{
		internal AudioClip(string nombre) { name = nombre; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() { Console.WriteLine("sound: play " + clip.name + " at volume " + volume); isPlaying = true; }
		public void Stop() { Console.WriteLine("sound: stop " + clip.name); isPlaying = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 punto) { Console.WriteLine("sound: " + clip.name + " at " + punto); }
	}

	// The Android bridge: calls are recorded, a call on an object returns it, a static field gives its name.
	public class AndroidJavaObject
	{
		string clase;
		List<string> llamadas = new List<string>();

		public AndroidJavaObject(string clase, params object[] argumentos) { this.clase = clase + string.Concat(argumentos.Select(a => " " + a)); }

		public T Call<T>(string metodo, params object[] argumentos) { anotar(metodo, argumentos); return (T)(object)this; }
		public T CallStatic<T>(string metodo, params object[] argumentos) { anotar(metodo, argumentos); return (T)(object)new AndroidJavaObject(clase, argumentos); }
		public T GetStatic<T>(string campo) { return typeof(T) == typeof(string) ? (T)(object)campo : (T)(object)new AndroidJavaObject(clase + "." + campo); }

		public void Call(string metodo, params object[] argumentos)
		{
			anotar(metodo, argumentos);
			if (metodo == "startActivity") Console.WriteLine("android: startActivity " + argumentos[0]);
		}

		void anotar(string metodo, object[] argumentos) { llamadas.Add(metodo + "(" + string.Join(", ", argumentos) + ")"); }
		public override string ToString() { return clase + string.Concat(llamadas.Select(l => " " + l)); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string clase) : base(clase) { }
	}
}

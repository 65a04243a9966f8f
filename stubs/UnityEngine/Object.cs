// Stand-in for the Unity 4 engine (UnityEngine.dll): objects, components, transforms and scripts, with only
// the members that the game's scripts call. Motor.cs runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destruido;

		// Unity's null: a destroyed object equals null and is false.
		static bool vivo(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public static implicit operator bool(Object o) { return vivo(o); }
		public static bool operator ==(Object a, Object b) { return vivo(a) && vivo(b) ? ReferenceEquals(a, b) : vivo(a) == vivo(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Unity delays every destruction until after the current Update loop. In this stub only a
		/// GameObject waits, in Motor.porDestruir, and any other object counts as destroyed at
		/// once.
		/// </summary>
		public static void Destroy(Object o) { if (o is GameObject) Motor.porDestruir.Add((GameObject)o); else o.destruido = true; }
		public static Object Instantiate(Object original) { return Motor.copiar((GameObject)original, ((GameObject)original).transform.position); }
		/// <summary>
		/// Unlike Unity, this stub ignores the rotation. An original that is not a GameObject
		/// throws on the cast, whereas Unity can clone a component together with its object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 posicion, Quaternion rotacion) { return Motor.copiar((GameObject)original, posicion); }

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Motor.objetos.Where(g => g.activeInHierarchy).SelectMany(g => g.componentes.OfType<T>()).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> componentes = new List<Component>();
		internal bool activo = true;
		public int layer;
		public Transform transform = new Transform();

		public GameObject(string nombre)
		{
			name = nombre;
			agregar(transform);
			Motor.registrar(this);
		}

		public bool activeInHierarchy { get { return activo && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T GetComponent<T>() where T : Component { return componentes.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); agregar(c); return c; }

		internal void agregar(Component c)
		{
			c.gameObject = this;
			componentes.Add(c);
			if (activeInHierarchy) Motor.despertar(c);
		}

		public void SetActive(bool valor)
		{
			activo = valor;
			Motor.despertarTodo(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string metodo)
		{
			if (!gameObject.componentes.OfType<MonoBehaviour>().ToList().Select(m => m.mensaje(metodo)).Contains(true))
				System.Console.WriteLine("SendMessage " + metodo + " has no receiver on " + gameObject.name);
		}

		// What Instantiate copies of this component: its fields; Animation and MonoBehaviour add to it.
		internal virtual Component copia() { return (Component)MemberwiseClone(); }
	}

	// Without rotation: a child's world position is its parent's plus its local position times the parent's scale.
	public class Transform : Component
	{
		Transform padre;
		internal List<Transform> hijos = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal Vector3 lossyScale { get { return padre ? Vector3.Scale(padre.lossyScale, localScale) : localScale; } }

		public Vector3 position
		{
			get { return padre ? padre.position + Vector3.Scale(padre.lossyScale, localPosition) : localPosition; }
			set { localPosition = padre ? Vector3.Scale(value - padre.position, padre.lossyScale.inversa) : value; }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 p = position;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = p;
			}
		}

		public Transform FindChild(string nombre) { return hijos.FirstOrDefault(h => h.gameObject.name == nombre); }
	}

	public class MonoBehaviour : Component
	{
		internal bool despierto, iniciado;

		public static void print(object mensaje) { System.Console.WriteLine(mensaje); }
		public void Invoke(string metodo, float segundos) { Motor.invocaciones.Add(new Invocacion { dueño = this, metodo = metodo, hora = Time.time + segundos }); }
		public void StartCoroutine(IEnumerator rutina) { Motor.avanzar(new Rutina { dueño = this, pasos = rutina }); }

		// A message reaches private methods too; an exception in it is printed and the frame goes on.
		internal bool mensaje(string metodo)
		{
			MethodInfo m = GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (m == null) return false;
			try { m.Invoke(this, null); }
			catch (TargetInvocationException e) { Motor.fallo(metodo, e.InnerException); }
			return true;
		}

		internal override Component copia()
		{
			MonoBehaviour m = (MonoBehaviour)base.copia();
			m.despierto = m.iniciado = false;
			return m;
		}
	}

	public class HideInInspector : System.Attribute { }

	public class UnityException : System.Exception { }
}

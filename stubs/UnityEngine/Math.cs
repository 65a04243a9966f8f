// Stand-in for the Unity engine's value types and maths: only the members that the game's scripts call.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal Vector3 inversa { get { return new Vector3(1 / x, 1 / y, 1 / z); } }
		public override string ToString() { return System.FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})"); }
	}

	public struct Quaternion
	{
		/// <summary>
		/// Identity here is a value with no components, unlike Unity, where it is the quaternion
		/// (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		internal float r, g, b, a;

		internal Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
	}

	public struct Rect
	{
		internal float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		internal Vector3 center;
		public Vector3 size;

		internal Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size / 2; } }
		internal bool contiene(Vector2 p) { return System.Math.Abs(p.x - center.x) <= extents.x && System.Math.Abs(p.y - center.y) <= extents.y; }
	}

	public static class Mathf
	{
		public static float Clamp(float valor, float min, float max) { return valor < min ? min : valor > max ? max : valor; }
		public static int Clamp(int valor, int min, int max) { return valor < min ? min : valor > max ? max : valor; }
	}

	public static class Random
	{
		static System.Random azar = new System.Random();

		public static int Range(int min, int max) { return azar.Next(min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// These are plain writable fields here, which the host sets on every frame, unlike Unity,
		/// where deltaTime and time are read-only.
		/// </summary>
		public static float deltaTime, time, timeScale = 1;
	}
}

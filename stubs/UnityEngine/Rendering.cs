// Stand-in for the Unity engine's camera, sprites, textures and 2D physics: a plain renderer that draws the
// camera's background and then each visible sprite's rectangle in its colour, with only the members that the
// game's scripts call.
using System.IO;
using System.Linq;
using StbImageWriteSharp;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return Motor.ancho; } }
		public static int height { get { return Motor.alto; } }
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;
		public Color backgroundColor;

		public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(); } }

		float unidadesPorPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unidadesPorPixel, c.y + (p.y - Screen.height / 2f) * unidadesPorPixel, c.z + p.z);
		}

		// The bounds in screen pixels, from the bottom-left corner.
		internal Rect enPantalla(Bounds b)
		{
			Vector3 c = transform.position, min = b.center - b.extents;
			return new Rect((min.x - c.x) / unidadesPorPixel + Screen.width / 2f, (min.y - c.y) / unidadesPorPixel + Screen.height / 2f, b.size.x / unidadesPorPixel, b.size.y / unidadesPorPixel);
		}

		// The screen, row 0 at the bottom: the background, then each visible sprite by sorting layer, order and depth.
		internal Color[] dibujar()
		{
			int ancho = Screen.width, alto = Screen.height;
			Color[] pixeles = Enumerable.Repeat(backgroundColor, ancho * alto).ToArray();
			foreach (SpriteRenderer s in FindObjectsOfType<SpriteRenderer>().Where(s => s.sprite).OrderBy(s => s.sortingLayerName == "Default" ? 0 : 1).ThenBy(s => s.sortingOrder).ThenByDescending(s => s.transform.position.z))
			{
				Rect r = enPantalla(s.bounds);
				for (int y = System.Math.Max(0, (int)r.y); y < System.Math.Min(alto, (int)(r.y + r.height)); y++)
					for (int x = System.Math.Max(0, (int)r.x); x < System.Math.Min(ancho, (int)(r.x + r.width)); x++)
					{
						Color c = s.color, d = pixeles[y * ancho + x];
						Texture2D t = s.sprite.textura;
						if (t != null)
						{
							Color p = t.mostrados[(int)((y - r.y) / r.height * t.height) * t.width + (int)((x - r.x) / r.width * t.width)];
							c = new Color(c.r * p.r, c.g * p.g, c.b * p.b, c.a);
						}
						pixeles[y * ancho + x] = new Color(d.r + (c.r - d.r) * c.a, d.g + (c.g - d.g) * c.a, d.b + (c.b - d.b) * c.a);
					}
			}
			return pixeles;
		}
	}

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
		public int sortingOrder;

		public virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;

		// At 100 pixels a unit, around the sprite's pivot, times the world scale.
		public override Bounds bounds
		{
			get
			{
				if (!sprite) return new Bounds(transform.position, Vector3.zero);
				Vector3 tamaño = Vector3.Scale(new Vector3(sprite.rect.width / 100, sprite.rect.height / 100), transform.lossyScale);
				return new Bounds(transform.position + Vector3.Scale(new Vector3(0.5f - sprite.pivote.x, 0.5f - sprite.pivote.y), tamaño), tamaño);
			}
		}
	}

	public class Sprite : Object
	{
		internal Rect rect;
		internal Vector2 pivote = new Vector2(0.5f, 0.5f);
		internal Texture2D textura;

		// Host side: a blank placeholder of the art, only a size in pixels.
		internal Sprite(string nombre, int ancho, int alto) { name = nombre; rect = new Rect(0, 0, ancho, alto); }

		public static Sprite Create(Texture2D textura, Rect rect, Vector2 pivot) { return new Sprite("", 0, 0) { rect = rect, pivote = pivot, textura = textura }; }
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		internal int width, height;
		Color[] pixeles;
		internal Color[] mostrados;

		public Texture2D(int width, int height, TextureFormat formato, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixeles = new Color[width * height];
			mostrados = (Color[])pixeles.Clone();
		}

		public void ReadPixels(Rect origen, int destinoX, int destinoY)
		{
			Color[] pantalla = Camera.main.dibujar();
			for (int y = 0; y < (int)origen.height && destinoY + y < height; y++)
				for (int x = 0; x < (int)origen.width && destinoX + x < width; x++)
					pixeles[(destinoY + y) * width + destinoX + x] = pantalla[((int)origen.y + y) * Screen.width + (int)origen.x + x];
		}

		// The texture that a sprite shows is the one uploaded by the last Apply.
		public void Apply() { mostrados = (Color[])pixeles.Clone(); }

		public byte[] EncodeToJPG()
		{
			byte[] rgb = new byte[width * height * 3];
			for (int i = 0; i < width * height; i++)
			{
				Color c = pixeles[(height - 1 - i / width) * width + i % width];
				rgb[i * 3] = (byte)(Mathf.Clamp(c.r, 0, 1) * 255);
				rgb[i * 3 + 1] = (byte)(Mathf.Clamp(c.g, 0, 1) * 255);
				rgb[i * 3 + 2] = (byte)(Mathf.Clamp(c.b, 0, 1) * 255);
			}
			MemoryStream jpeg = new MemoryStream();
			new ImageWriter().WriteJpg(rgb, width, height, ColorComponents.RedGreenBlue, jpeg, 75);
			return jpeg.ToArray();
		}
	}

	public class Collider2D : Component
	{
		internal Bounds bounds { get { return renderer ? renderer.bounds : new Bounds(transform.position, transform.lossyScale); } }
	}

	public class BoxCollider2D : Collider2D { }

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origen, Vector2 direccion) { return Raycast(origen, direccion, float.PositiveInfinity, ~(1 << 2)); }

		// The scripts cast with a zero direction: the collider under the point, the one nearest the camera.
		public static RaycastHit2D Raycast(Vector2 origen, Vector2 direccion, float distancia, int capas)
		{
			return new RaycastHit2D { collider = Object.FindObjectsOfType<BoxCollider2D>().Where(c => (capas & 1 << c.gameObject.layer) != 0 && c.bounds.contiene(origen)).OrderBy(c => c.transform.position.z).FirstOrDefault() };
		}
	}

	public static class LayerMask
	{
		public static int NameToLayer(string nombre) { return Motor.capas.TryGetValue(nombre, out int capa) ? capa : -1; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GUIText : Component
	{
		public int fontSize;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Color color = Color.white;
	}
}

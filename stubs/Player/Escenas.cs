// Stand-in for the scene and prefab files of Unity's editor: the levels WelveRo, Solvenix and Main, and the
// prefabs that the scripts load from Resources, built in code with only the objects, components, field values,
// clips, layers and button wiring that the scripts look up or are wired to. Art is blank: a sprite is a size.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, through Motor, the objects that the game's scripts expect to find when a level loads.
/// registrar must run after Motor.iniciar, which clears levels, prefabs and layers, and before any
/// level is loaded; it registers the two layer numbers, the prefabs and the three level builders.
/// Each prefab builder runs once, at registration, so mandala1 and mandala2 hold the registered
/// prefab objects that the two category buttons pass as arguments to ControladorJuego.inicializar,
/// while a level builder runs again on every load and makes fresh objects. The helpers stack the
/// pieces: objeto places a child at a local position, sprite gives it a blank sprite of a pixel
/// size with colour, sorting order and layer, boton records the component and method that a click
/// calls, and clip describes an animation by its length, a per-time setter such as alfa or escala,
/// and timed method events.
/// </summary>
public static class Escenas
{
	static readonly Color negro = new Color(0, 0, 0), gris = new Color(0.85f, 0.85f, 0.85f), celeste = new Color(0.6f, 0.8f, 1);
	static readonly Action<GameObject, float> escala = (g, t) => g.transform.localScale = new Vector3(t, t, 1);
	static GameObject mandala1, mandala2;

	public static void registrar()
	{
		Motor.registrarCapa("Limite", 8);
		Motor.registrarCapa("Modelo", 9);
		mandala1 = Motor.registrarPrefab(() => mandala("Mandala1", -0.75f, 0.75f, 0.75f, 0.75f, -0.75f, -0.75f, 0.75f, -0.75f));
		mandala2 = Motor.registrarPrefab(() => mandala("Mandala2", 0, 0.75f, -0.75f, -0.75f, 0.75f, -0.75f));
		Motor.registrarPrefab(ads);
		Motor.registrarPrefab(popupRate);
		Motor.registrarPrefab(popupSalir);
		Motor.registrarPrefab(fondoNegro);
		Motor.registrarPrefab(() => { GameObject f = objeto("Fondo", null, 0, 0); sprite(f, 100, 100, celeste, -2); return f; });
		Motor.registrarPrefab(aviso);
		Motor.registrarNivel("WelveRo", welveRo);
		Motor.registrarNivel("Solvenix", solvenix);
		Motor.registrarNivel("Main", main);
	}

	static void welveRo()
	{
		camara(negro).gameObject.AddComponent<Util>();
		GameObject logo = objeto("WelveRo", null, 0, 0);
		sprite(logo, 300, 150, Color.white, 0);
		clips(logo, clip("intro", 1), clip("introFin", 1, alfa(1, 0)));
		GameObject caiman = objeto("caiman", logo, 0.5f, 0.2f);
		sprite(caiman, 60, 30, gris, 1);
		clips(caiman, clip("parpado", 0.3f));
		logo.AddComponent<WelveRo>().caiman = caiman;
	}

	static void solvenix()
	{
		camara(Color.white).gameObject.AddComponent<Util>();
		GameObject logo = objeto("Solvenix", null, 0, 0);
		sprite(logo, 300, 150, negro, 0);
		logo.AddComponent<Solvenix>();
		clips(logo, clip("solvenix", 2, null, evento(2, "iniciar"))).Play();
	}

	static void main()
	{
		GameObject c = camara(gris).gameObject;
		AudioSource audio = c.AddComponent<AudioSource>();
		c.AddComponent<GameLanguages>();
		c.AddComponent<GameManager>().colorFondo = celeste;
		c.AddComponent<Util>();
		Sounds sonidos = c.AddComponent<Sounds>();
		sonidos.seleccionarColor = new AudioClip("seleccionarColor");
		sonidos.asignarColor = new AudioClip("asignarColor");
		sonidos.borrarColor = new AudioClip("borrarColor");
		sonidos.botones = new AudioClip("botones");
		ReproducirMusica musica = c.AddComponent<ReproducirMusica>();
		musica.musicaPresentacion = audio.clip = new AudioClip("musicaPresentacion");
		musica.musicaJuego[0] = new AudioClip("musicaJuego");
		c.AddComponent<ControladorCamara>();
		c.AddComponent<GoogleAnalytics>();
		c.AddComponent<Analytics>();

		GameObject blanco = objeto("FondoBlanco", null, 0, 0);
		sprite(blanco, 100, 100, Color.white, 100, "SuperGUI");
		blanco.AddComponent<FondoBlanco>();
		clips(blanco, clip("fondoBlanco", 1, alfa(1, 0), evento(1, "destruir")));

		GameObject presentacion = objeto("Presentacion", null, 0, 0);
		ControladorPresentacion cp = presentacion.AddComponent<ControladorPresentacion>();
		cp.fondoPresentacion = idiomas("presentacion", 480, 800);
		objeto("Presentacion", presentacion, 0, 0).AddComponent<SpriteRenderer>();
		GameObject canvas = objeto("Canvas", presentacion, 0, 0);
		Boton jugar = boton("Button", canvas, 0, -1, null, "inicializar");
		jugar.nombre = "Jugar";
		texto(jugar.gameObject, "Text");
		boton("Salir", canvas, 0, -2, cp, "cerrarApp");

		GameObject categorias = objeto("Categorias", null, 10, 0);
		ControladorCategorias cc = categorias.AddComponent<ControladorCategorias>();
		jugar.destino = cc;
		cc.fondoHeader = idiomas("header", 600, 150);
		cc.imgHeader = objeto("Header", categorias, 0, 0);
		sprite(cc.imgHeader, 600, 150, Color.white, 0).sprite = cc.fondoHeader[0];
		cc.imgFooter = objeto("Footer", categorias, 0, 0);
		sprite(cc.imgFooter, 300, 60, Color.white, 0);

		GameObject juego = objeto("Juego", null, 20, 0);
		ControladorJuego cj = juego.AddComponent<ControladorJuego>();
		boton("Mandala1", categorias, -1.2f, 0, cj, "inicializar").argumento = mandala1;
		boton("Mandala2", categorias, 1.2f, 0, cj, "inicializar").argumento = mandala2;
		cj.Referencia = objeto("Referencia", juego, -1.9f, 3.5f);
		sprite(cj.Referencia, 60, 60, Color.white, 5);
		cj.Panel = objeto("Panel", juego, 0, -3.4f);
		string[] nombres = { "Rojo", "Verde", "Azul", "Amarillo" };
		Color[] colores = { new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1), new Color(1, 1, 0) };
		for (int i = 0; i < 4; i++)
		{
			Boton b = boton(nombres[i], cj.Panel, i - 1.5f, 0, cj, "SeleccionarColor");
			b.argumento = b.gameObject;
			b.gameObject.AddComponent<Image>().color = colores[i];
		}
		cj.ImgScreenShot = objeto("ImgScreenShot", juego, 0, 0);
		sprite(cj.ImgScreenShot, 0, 0, Color.white, 5).sprite = null;
		clips(cj.ImgScreenShot, clip("mostrar", 0.5f, escala));
		cj.BotonListo = boton("BotonListo", juego, 0, -2.7f, cj, "Listo").gameObject;
		cj.BotonListo.GetComponent<Boton>().nombre = "Listo";
		texto(cj.BotonListo, "Text");
		cj.BotoneraFinal = objeto("BotoneraFinal", juego, 0, -2.7f);
		string[] finales = { "Reiniciar", "reiniciar", "Menu", "menu", "Rate", "rate", "Share", "share" };
		for (int i = 0; i < 8; i += 2) boton(finales[i], cj.BotoneraFinal, i / 2 - 1.5f, 0, cj, finales[i + 1]);
		GameObject zoom = objeto("Zoom", juego, 0, 0);
		GameObject lienzo = objeto("Lienzo", zoom, 0, 0);
		lienzo.layer = 8;
		sprite(lienzo, 480, 500, gris, -1);
		lienzo.AddComponent<BoxCollider2D>();
		zoom.AddComponent<Zoom>();
	}

	static GameObject mandala(string nombre, params float[] partes)
	{
		GameObject m = objeto(nombre, null, 0, 0);
		sprite(objeto("Esqueleto", m, 0, 0), 300, 300, negro, 0);
		for (int i = 0; i < partes.Length; i += 2)
		{
			GameObject parte = objeto("Parte" + (i / 2 + 1), m, partes[i], partes[i + 1]);
			parte.layer = 9;
			sprite(parte, 140, 140, Color.white, 1);
			parte.AddComponent<BoxCollider2D>();
		}
		return m;
	}

	static GameObject ads()
	{
		GameObject a = objeto("Ads", null, 0, 0);
		GameObject fondo = objeto("fondo", a, 0, 0);
		sprite(fondo, 100, 100, new Color(0, 0, 0, 0.8f), 40, "SuperGUI");
		GameObject texto = objeto("Texto", fondo, 0, 0);
		texto.AddComponent<TextMesh>();
		texto.AddComponent<Renderer>();
		a.AddComponent<ControladorAds>();
		return a;
	}

	static GameObject popupRate()
	{
		GameObject p = objeto("PopupRate", null, 0, 0);
		sprite(p, 400, 300, Color.white, 30, "SuperGUI");
		PopupRate popup = p.AddComponent<PopupRate>();
		popup.text = texto(p, "Texto");
		popup.botonRateText = texto(boton("Valorar", p, -1, -1, popup, "Rate").gameObject, "Text");
		boton("Cerrar", p, 1, -1, popup, "Close");
		return p;
	}

	static GameObject popupSalir()
	{
		GameObject p = objeto("PopupSalir", null, 0, 0);
		sprite(p, 400, 250, Color.white, 20, "SuperGUI");
		clips(p, clip("popupSalir", 0.5f, escala));
		string[] nombres = { "botonContinuar", "botonSalir" };
		for (int i = 0; i < 2; i++)
		{
			GameObject b = objeto(nombres[i], p, i * 2 - 1, -0.5f);
			sprite(b, 150, 80, i == 0 ? celeste : gris, 21, "SuperGUI");
			b.AddComponent<BoxCollider2D>();
			clips(b, clip("boton", 0.2f));
		}
		p.AddComponent<ControladorPopupSalir>();
		return p;
	}

	static GameObject fondoNegro()
	{
		GameObject f = objeto("fondoNegro", null, 0, 0);
		sprite(f, 100, 100, new Color(0, 0, 0, 0), 10);
		f.AddComponent<FondoNegro>();
		clips(f, clip("fondoNegro", 0.3f, alfa(0, 0.6f), evento(0, "destruir")));
		return f;
	}

	static GameObject aviso()
	{
		GameObject a = objeto("Aviso", null, 0, 0);
		sprite(a, 400, 300, new Color(1, 1, 0.8f), 101, "SuperGUI");
		boton("Aceptar", a, 0, -1, a.AddComponent<Aviso>(), "aceptar");
		return a;
	}

	static Camera camara(Color fondo)
	{
		GameObject g = objeto("Main Camera", null, 0, 0);
		g.transform.localPosition = new Vector3(0, 0, -10);
		Camera c = g.AddComponent<Camera>();
		c.orthographicSize = 4;
		c.backgroundColor = fondo;
		return c;
	}

	static GameObject objeto(string nombre, GameObject padre, float x, float y)
	{
		GameObject g = new GameObject(nombre);
		g.transform.parent = padre ? padre.transform : null;
		g.transform.localPosition = new Vector3(x, y);
		return g;
	}

	static SpriteRenderer sprite(GameObject g, int ancho, int alto, Color color, int orden, string capa = "Default")
	{
		SpriteRenderer s = g.AddComponent<SpriteRenderer>();
		s.sprite = new Sprite(g.name, ancho, alto);
		s.color = color;
		s.sortingOrder = orden;
		s.sortingLayerName = capa;
		return s;
	}

	static Sprite[] idiomas(string nombre, int ancho, int alto)
	{
		return new[] { new Sprite(nombre + "_es", ancho, alto), new Sprite(nombre + "_en", ancho, alto), new Sprite(nombre + "_pt", ancho, alto) };
	}

	static Boton boton(string nombre, GameObject padre, float x, float y, Component destino, string metodo)
	{
		Boton b = objeto(nombre, padre, x, y).AddComponent<Boton>();
		b.destino = destino;
		b.metodo = metodo;
		return b;
	}

	static GameObject texto(GameObject padre, string nombre)
	{
		GameObject g = objeto(nombre, padre, 0, 0);
		g.AddComponent<Text>();
		return g;
	}

	static Animation clips(GameObject g, params AnimationState[] estados)
	{
		Animation a = g.AddComponent<Animation>();
		a.clips.AddRange(estados);
		return a;
	}

	static AnimationState clip(string nombre, float largo, Action<GameObject, float> muestra = null, params KeyValuePair<float, string>[] eventos)
	{
		return new AnimationState(nombre, largo, muestra, eventos);
	}

	static KeyValuePair<float, string> evento(float hora, string metodo) { return new KeyValuePair<float, string>(hora, metodo); }

	static Action<GameObject, float> alfa(float desde, float hasta)
	{
		return (g, t) => { SpriteRenderer s = g.GetComponent<SpriteRenderer>(); s.color = new Color(s.color.r, s.color.g, s.color.b, desde + (hasta - desde) * t); };
	}
}

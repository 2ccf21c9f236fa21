// The Unity player's part: builds the game's scene in code (its objects, prefabs, inspector values and
// each button's OnClick list) and plays a player's commands. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Escena
{
	static LevelManager lm;
	static Paddle paleta;

	// Placeholder layouts in CreateLevel's format; T is the season. PieceType 4 carries a monster.
	static readonly string[] plantillas = { "T0,T1,T2\n0,T4,0", "T3,0,T3\nT2,T1,T0", "T4,T4", "T1,T0,T1,T0" };

	static string[] Niveles (int cuantos, int temporada) =>
		Enumerable.Range (0, cuantos).Select (i => plantillas [i % plantillas.Length].Replace ("T", temporada.ToString ())).ToArray ();

	static T[] Recursos<T> (string nombre, int cuantos) where T : UnityEngine.Object, new() =>
		Enumerable.Range (0, cuantos).Select (i => new T { name = nombre + i }).ToArray ();

	static GameObject Objeto (string nombre, GameObject padre = null, string etiqueta = "Untagged") {
		GameObject go = new GameObject (nombre) { tag = etiqueta };
		go.transform.SetParent (padre?.transform, false);
		return go;
	}

	static GameObject Panel (string nombre, GameObject padre = null) {
		GameObject go = Objeto (nombre, padre);
		go.SetActive (false);
		return go;
	}

	static Text Texto (string nombre, GameObject padre, string valor = "") {
		Text texto = Objeto (nombre, padre).AddComponent<Text> ();
		texto.text = valor;
		return texto;
	}

	static Button Boton (string nombre, GameObject padre, UnityAction accion, string etiqueta = "Untagged") {
		GameObject go = Objeto (nombre, padre, etiqueta);
		go.AddComponent<Image> ();
		Button boton = go.AddComponent<Button> ();
		boton.onClick.AddListener (accion);
		return boton;
	}

	static void Menu (GameObject desde) {
		desde.SetActive (false);
		lm.panelmenu.SetActive (true);
	}

	static void Abrir (GameObject desde, GameObject hacia, UnityAction accion) {
		desde.SetActive (false);
		hacia.SetActive (true);
		accion ();
	}

	static void Jugar (GameObject desde, UnityAction empezar) {
		desde.SetActive (false);
		lm.player.SetActive (true);
		lm.slidereal.SetActive (true);
		lm.panelpuntajes.SetActive (true);
		lm.reiniciarbotonlanzarpelota ();
		paleta.crearpelota ();
		empezar ();
	}

	static void Salir (GameObject desde) {
		lm.Amenu ();
		Menu (desde);
	}

	static GameObject Bola (int i) {
		GameObject go = Objeto ("bola" + i, null, "Bola");
		go.transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
		go.AddComponent<BallSr> ().ballInitialVeloc = 12;
		go.AddComponent<Rigidbody> ().isKinematic = true;
		go.AddComponent<Collider> ();
		go.AddComponent<Renderer> ().material = new Material { name = "bola" + i };
		go.AddComponent<TrailRenderer> ().enabled = false;
		go.AddComponent<ParticleSystem> ();
		Panel ("cometa", go);
		return Host.Prefab (go);
	}

	static List<Piece> Ladrillos (string nombre) {
		List<Piece> lista = new List<Piece> ();
		for (int tipo = 0; tipo < 5; tipo++) {
			GameObject go = Objeto (nombre + "_" + (PieceType)tipo, null, "ladrillo");
			go.AddComponent<Collider> ();
			lista.Add (go.AddComponent<Piece> ());
			if (tipo == (int)PieceType.B_Rosado) {
				Objeto ("monstruo", go, "bolu");
			}
			Host.Prefab (go);
		}
		return lista;
	}

	// A falling pickup: the parent moves, the child tagged "poder" carries the code and the trigger.
	static GameObject Caida (string nombre, string etiqueta, float velocidad, int pode) {
		GameObject go = Objeto (nombre, null, etiqueta);
		go.AddComponent<moverpoder> ().velocidad = velocidad;
		GameObject hijo = Objeto ("pode" + pode, go, "poder");
		hijo.AddComponent<Poder> ().pode = pode;
		hijo.AddComponent<Collider> ().isTrigger = true;
		return Host.Prefab (go);
	}

	static crearbalas Lanzador (string nombre, float posicion, GameObject bala) {
		crearbalas lanzador = Objeto (nombre).AddComponent<crearbalas> ();
		lanzador.position = posicion;
		lanzador.bala = bala;
		return lanzador;
	}

	static void Pedir (Confirmarc confirmar, Comprar item) {
		confirmar.DarVar (item.variable);
		confirmar.DarPre (item.precio);
		confirmar.DarPan (item.panel);
		confirmar.cambiarimagen (item.variable);
		confirmar.gameObject.SetActive (true);
		confirmar.Verificar ();
	}

	/// <summary>
	/// Builds the scene with its save in carpeta and runs its first frame (Awake and Start).
	/// </summary>
	public static void Cargar (string carpeta) {
		Host.Clear ();
		Directory.CreateDirectory (carpeta);
		Host.DataFolder = carpeta;

		GameObject manager = Objeto ("LevelManager");
		lm = manager.AddComponent<LevelManager> ();
		manager.AddComponent<CreateLevel> ();
		lm.musicas = Recursos<AudioClip> ("musica", 3);
		manager.AddComponent<AudioSource> ().clip = lm.musicas [0];
		Objeto ("anuncios").AddComponent<GoogleMobileAdsDemoScript> ();
		lm.bannerID = "banner-placeholder-id";
		lm.InterticialID = "interstitial-placeholder-id";

		for (int k = 0; k < 13; k++) {
			typeof (LevelManager).GetField (k == 0 ? "niveles" : "niveles" + (k + 1)).SetValue (lm, Niveles (40, k % 5 + 1));
		}
		for (int k = 0; k < 4; k++) {
			typeof (LevelManager).GetField ("color" + (k + 1)).SetValue (lm, Niveles (40, k % 2 + 1));
		}
		lm.vip = lm.nivelesvip = lm.supervivencia = Niveles (40, 5);
		lm.vip2 = Niveles (35, 4);
		lm.pack1 = Niveles (10, 1);
		lm.pack2 = Niveles (10, 2);
		lm.pack3 = Niveles (10, 3);
		foreach (string lista in new[] { "Temp1", "Temp2", "Temp3", "Temp4", "Temp5", "Color1", "Color2" }) {
			typeof (LevelManager).GetField (lista).SetValue (lm, Ladrillos (lista));
		}
		lm.esferasdis = Enumerable.Range (0, 18).Select (Bola).ToArray ();
		lm.poderes = new[] { 1, 2, 3, 4, 5, 6, 10 }.Select (pode => Caida ("poder" + pode, "Untagged", 3, pode)).ToArray ();
		lm.balamons = Caida ("balamons", "bala", 4, 20);
		GameObject bala = Objeto ("balapaleta", null, "bala");
		bala.AddComponent<moverpoder> ().velocidad = -10;
		bala.AddComponent<Collider> ();
		Host.Prefab (bala);

		lm.gop = Objeto ("audis").AddComponent<Audis> ();
		lm.gop.audios = new[] { new AudioClip { name = "ganas" }, new AudioClip { name = "pierdes" } };
		lm.gop.gameObject.AddComponent<AudioSource> ();
		lm.monstruos = Objeto ("monstruos").AddComponent<AudioSource> ();
		lm.monstruos.clip = new AudioClip { name = "disparo" };
		lm.fondos = Recursos<Material> ("fondo", 9);
		lm.materialdelfondo = Objeto ("fondo").AddComponent<Renderer> ();

		lm.player = Panel ("player");
		lm.player.tag = "Player";
		lm.player.transform.localScale = new Vector3 (2, 0.4f, 1);
		paleta = lm.player.AddComponent<Paddle> ();
		lm.player.AddComponent<Renderer> ();
		lm.player.AddComponent<ParticleSystem> ();
		lm.player.AddComponent<AudioSource> ();
		lm.player.AddComponent<Collider> ();
		paleta.audios = new[] { new AudioClip { name = "golpe" }, new AudioClip { name = "muerte" } };
		lm.balaizquierda = paleta.balaizquierda = Lanzador ("balaizquierda", -1.3f, bala);
		lm.baladerecha = paleta.baladerecha = Lanzador ("baladerecha", 1.3f, bala);
		paleta.ayuda = Objeto ("ayuda").AddComponent<Renderer> ();
		paleta.ayuda.enabled = false;
		paleta.ayuda.gameObject.AddComponent<Collider> ().enabled = false;
		Objeto ("suelo", null, "suelo").AddComponent<Collider> ().isTrigger = true;
		Objeto ("camara").AddComponent<Camera> ().gameObject.AddComponent<EnableCameraDepthInForward> ();

		GameObject menu = lm.panelmenu = Panel ("panelmenu");
		GameObject superv = Panel ("panelsuper");
		GameObject kun = Panel ("panelkun");
		GameObject bolas = Panel ("panelbolas");
		GameObject tienda = Panel ("paneltienda");
		GameObject pausa = Panel ("panelpausa");
		GameObject gana = Panel ("winmenu");
		GameObject pierde = Panel ("losemenu");
		GameObject pierdesup = Panel ("losemenusup");
		Botones[] paneles = new Botones[2];
		Confirmarc confirmar = Panel ("confirmar", tienda).AddComponent<Confirmarc> ();

		lm.idioma = Panel ("idioma");
		Boton ("ingles", lm.idioma, () => { lm.Ingles (); Menu (lm.idioma); });
		Boton ("español", lm.idioma, () => { lm.Español (); Menu (lm.idioma); });
		lm.actualizacioningles = Panel ("actualizacioningles");
		Boton ("ok", lm.actualizacioningles, () => Menu (lm.actualizacioningles));
		lm.actualizacionespañol = Panel ("actualizacionespañol");
		Boton ("ok", lm.actualizacionespañol, () => Menu (lm.actualizacionespañol));

		lm.campaña = Boton ("campaña", menu, () => Jugar (menu, lm.Empezarnivelcampaña));
		Boton ("color", menu, () => Jugar (menu, lm.Empezarcolor));
		Boton ("supervivencia", menu, () => Abrir (menu, superv, lm.actualizarnivelssuper));
		Boton ("libre", menu, () => Abrir (menu, kun, kun.GetComponent<panelkun> ().Cambiar));
		Boton ("tienda", menu, () => Abrir (menu, tienda, () => Array.ForEach (confirmar.paneles, p => p.Actualizar ())));
		Boton ("bolas", menu, () => Abrir (menu, bolas, () => Array.ForEach (paneles, p => p.Actualizar ())));
		lm.imagenesacambiar = Enumerable.Range (0, menu.transform.childCount).Select (i => menu.transform.GetChild (i).GetComponent<Image> ()).ToArray ();
		lm.ingles = Recursos<Sprite> ("ingles", lm.imagenesacambiar.Length);
		lm.español = Recursos<Sprite> ("español", lm.imagenesacambiar.Length);
		lm._on = Boton ("_on", menu, () => { lm.musicaon (); lm.Musicaonoff (); }).gameObject;
		lm._off = Boton ("_off", menu, () => { lm.musicaoff (); lm.Musicaonoff (); }).gameObject;
		Boton ("ranking", menu, lm.ValidarRanking);
		Boton ("logros", menu, lm.ValidarObj);
		Boton ("calificar", menu, lm.CalificarAPp);
		Boton ("youtube", menu, lm.Youtubechannel);
		Boton ("masjuegos", menu, lm.MoreGames);
		Boton ("salir", menu, lm.salijuego);
		lm.imagenopaga = Objeto ("imagenopaga", menu);

		lm.panelpuntajes = Panel ("panelpuntajes");
		lm.puntaje = Texto ("puntaje", lm.panelpuntajes);
		lm.vida = Texto ("vida", lm.panelpuntajes);
		lm.textonivel = Texto ("textonivel", lm.panelpuntajes);
		lm.lanzarpelota = Boton ("lanzar", lm.panelpuntajes, paleta.Botarpelota, "botonlanzar");
		lm.buttonlanzar = lm.lanzarpelota.gameObject;
		Boton ("pausa", lm.panelpuntajes, () => { lm.pausar (); pausa.SetActive (true); });
		Slider slider = Panel ("slidereal").AddComponent<Slider> ();
		lm.slidereal = slider.gameObject;
		lm.slidereal.tag = "slidereal";
		slider.onValueChanged.AddListener (paleta.adjust);
		slider.value = 0.5f;
		lm.panelnivel = Panel ("panelnivel");
		lm.nivelimagen = Texto ("nivelimagen", lm.panelnivel);
		lm.tip = Objeto ("tip", lm.panelnivel).AddComponent<Image> ();
		lm.imagenintro = Recursos<Sprite> ("tip", 5);

		Boton ("continuar", pausa, () => { lm.DESpausar (); pausa.SetActive (false); });
		Boton ("menu", pausa, () => Salir (pausa));

		lm.winmenu = gana.AddComponent<Animator> ();
		lm.normalganarpuntaje = Texto ("normalganarpuntaje", gana);
		lm.normaldineropuntaje = Texto ("normaldineropuntaje", gana);
		lm.puntua1 = Objeto ("puntua1", gana);
		lm.puntua2 = Objeto ("puntua2", gana);
		lm.siguiente = Boton ("siguiente", gana, () => Jugar (gana, lm.GetComponent<CreateLevel> ().color ? lm.Empezarcolor : lm.Empezarnivelcampaña)).gameObject;
		Boton ("repetir", gana, () => Jugar (gana, lm.Repetirjugada));
		Boton ("menu", gana, () => Salir (gana));
		lm.camapañafinalizada = Panel ("camapañafinalizada", gana);
		lm.losemenu = pierde.AddComponent<Animator> ();
		Boton ("repetir", pierde, () => Jugar (pierde, lm.Repetirjugada));
		Boton ("menu", pierde, () => Salir (pierde));
		lm.losemenusup = pierdesup.AddComponent<Animator> ();
		lm.finalsuperpuntaje = Texto ("finalsuperpuntaje", pierdesup);
		lm.finalsuperdinero = Texto ("finalsuperdinero", pierdesup);
		Boton ("menu", pierdesup, () => Salir (pierdesup));

		lm.nivelesactualessuper = Texto ("nivelesactualessuper", superv);
		Boton ("jugarsuper", superv, () => Jugar (superv, lm.EmpezarSupervivencia));
		Boton ("volver", superv, () => Menu (superv));

		kun.AddComponent<panelkun> ();
		for (int n = 1; n <= 20; n++) {
			int nivel = n;
			Texto ("texto", Boton (n.ToString (), kun, () => Jugar (kun, () => lm.Empezarlibre (nivel))).gameObject, n.ToString ());
		}
		Texto ("texto", Boton ("volver", kun, () => Menu (kun)).gameObject, "volver");

		for (int k = 0; k < 2; k++) {
			paneles [k] = Objeto ("bolas" + (k + 1), bolas).AddComponent<Botones> ();
			paneles [k].nivpanel = k;
			for (int n = 9 * k; n < 9 * k + 9; n++) {
				int bola = n;
				Panel ("marca", Boton (n.ToString (), paneles [k].gameObject, () => Array.ForEach (paneles, p => p.ElegirBola (bola))).gameObject);
			}
		}
		Boton ("listo", bolas, () => { lm.Grabar2 (); Menu (bolas); });

		Text dinero = Texto ("dinero", tienda);
		int[][] items = { Enumerable.Range (1, 17).ToArray (), new[] { 18, 19, 20, 27 }, Enumerable.Range (21, 6).ToArray () };
		int[] precios = { 300, 2000, 800 };
		confirmar.paneles = new PanelCompras[items.Length];
		for (int k = 0; k < items.Length; k++) {
			PanelCompras compras = confirmar.paneles [k] = Objeto ("tienda" + (k + 1), tienda).AddComponent<PanelCompras> ();
			compras.textodinero = dinero;
			foreach (int n in items [k]) {
				Comprar item = null;
				item = Boton ("compra" + n, compras.gameObject, () => Pedir (confirmar, item)).gameObject.AddComponent<Comprar> ();
				item.variable = n;
				item.precio = precios [k];
				item.panel = k + 1;
			}
		}
		confirmar.fuente = Objeto ("imagen", confirmar.gameObject).AddComponent<Image> ();
		confirmar.imagenes = Recursos<Sprite> ("compra", 28);
		confirmar.aceptarcompra = Boton ("aceptar", confirmar.gameObject, () => { confirmar.CompraAceptada (); confirmar.gameObject.SetActive (false); }).gameObject;
		confirmar.denegarcomprar = Boton ("denegar", confirmar.gameObject, () => confirmar.gameObject.SetActive (false)).gameObject;
		Boton ("volver", tienda, () => Menu (tienda));

		Host.Frame ();
	}

	/// <summary>
	/// Plays one command, then lets a few frames pass: click NAME, slide NAME VALUE, wait SECONDS,
	/// touch A B (the first active objects with these tags or names).
	/// </summary>
	public static void Comando (string linea) {
		string[] partes = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (partes.Length == 0) {
			return;
		}
		try {
			switch (partes [0]) {
			case "click":
				Button boton = Host.Objects.Select (o => o.GetComponent<Button> ()).FirstOrDefault (b => b != null && b.interactable && b.gameObject.name == partes [1]);
				if (boton == null) {
					Host.Print ("no button " + partes [1]);
					return;
				}
				boton.onClick.Invoke ();
				break;
			case "slide":
				Buscar (partes [1]).GetComponent<Slider> ().value = float.Parse (partes [2], CultureInfo.InvariantCulture);
				break;
			case "wait":
				Host.Wait (float.Parse (partes [1], CultureInfo.InvariantCulture));
				return;
			case "touch":
				Host.Touch (Buscar (partes [1]), Buscar (partes [2]));
				break;
			default:
				Host.Print ("unknown command: " + linea);
				return;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is NullReferenceException || e is FormatException) {
			Host.Print ("cannot " + linea);
			return;
		}
		Host.Wait (0.05f);
	}

	static GameObject Buscar (string nombre) =>
		Host.Objects.Find (o => o.tag == nombre || o.name == nombre || o.name == nombre + "(Clone)");
}

using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job of the game, played through the example's scene.</summary>
public class Trabajos : Juego
{
	/// <summary>
	/// With no save, the first run writes one at level 1 and asks for the language before the menu.
	/// </summary>
	[Fact]
	public void PrimerInicioCreaLaPartidaYPideIdioma () {
		Empezar ();
		Assert.Equal (1, Leer ().nivpasad);
		Assert.True (lm.idioma.activeSelf);
		Assert.False (lm.panelmenu.activeSelf);
	}

	/// <summary>
	/// The choice is saved as idioma 1 and swaps the images to the Spanish set.
	/// </summary>
	[Fact]
	public void ElegirIdiomaGuardaYCambiaLasImagenes () {
		Empezar ();
		Jugar ("click español");
		Assert.Equal (1, Leer ().idioma);
		Assert.Equal (lm.español [0], lm.imagenesacambiar [0].sprite);
		Assert.False (lm.idioma.activeSelf);
		Assert.True (lm.panelmenu.activeSelf);
	}

	/// <summary>
	/// 5 + 10000 = 10005 coins and the version goes to 1.2, so loading the save again grants
	/// nothing.
	/// </summary>
	[Fact]
	public void UnaPartidaViejaRecibeMonedasUnaSolaVez () {
		Empezar (d => { d.version = 1.1f; d.idioma = 1; d.moneda = 5; });
		Assert.Equal (10005, Leer ().moneda);
		Assert.Equal (1.2f, Leer ().version);
		Jugar ("click ok");
		Assert.False (lm.actualizacionespañol.activeSelf);
		Assert.True (lm.panelmenu.activeSelf);
		Empezar ();
		Assert.Equal (10005, lm.baselocal.moneda);
		Assert.False (lm.idioma.activeSelf);
		Assert.True (lm.panelmenu.activeSelf);
	}

	/// <summary>
	/// cod2 1 keeps the music off; without cod 2309 balls 16, 17 and 27 are reset to 0 even when
	/// saved as 1.
	/// </summary>
	[Fact]
	public void ElInicioPreparaBolaFondoMusicaYJuegos () {
		Empezar (d => { d.bol = 2; d.nivpasad = 7; d.cod2 = 1; d.desbols = Enumerable.Repeat (1, 28).ToArray (); });
		Assert.Same (lm.esferasdis [2], lm.esfera);
		Assert.NotNull (lm.materialdelfondo.material);
		Assert.False (lm.GetComponent<AudioSource> ().isPlaying);
		Assert.True (lm._on.activeSelf);
		Assert.False (lm._off.activeSelf);
		Assert.Equal (new[] { 0, 0, 0 }, new[] { lm.baselocal.desbols [16], lm.baselocal.desbols [17], lm.baselocal.desbols [27] });
		Assert.False (lm.imagenopaga.activeSelf);
		Assert.True (juegos.authenticated);
		Assert.Contains ("ACHIEVEMENT_ID_ALL_UNLOCKED", juegos.Achievements);
		// The levels board gets nivpasad, here 7.
		Assert.Equal (7, juegos.Leaderboards ["LEADERBOARD_ID_LEVELS"]);
	}

	[Fact]
	public void LaCampañaConstruyeElNivelYLanzaLaBola () {
		Empezar ();
		Jugar ("click ingles", "click campaña");
		// Level 1 starts with 3 lives, score 0 and 4 bricks.
		Assert.Equal (new[] { "1", "3", "0" }, new[] { lm.textonivel.text, lm.vida.text, lm.puntaje.text });
		Assert.Equal (4, Cuantos ("ladrillo"));
		Assert.True (lm.panelnivel.activeSelf);
		Assert.True (Visto ("banner banner-placeholder-id at Bottom"));
		Jugar ("wait 1.8", "click lanzar");
		Assert.False (lm.panelnivel.activeSelf);
		GameObject bola = GameObject.FindGameObjectWithTag ("Bola");
		// Launching detaches the ball from the paddle and sends it up at 12.
		Assert.Null (bola.transform.parent);
		Assert.Equal (12, bola.GetComponent<Rigidbody> ().velocity.y);
		Jugar ("wait 1");
		Assert.Equal (1, Cuantos ("bala"));
	}

	[Fact]
	public void LaPaletaSigueAlDeslizadorYAlEje () {
		Empezar ();
		// The slider at 1 sets x to 5; at 2 it stays at 5.
		Jugar ("click ingles", "click campaña", "slide slidereal 1");
		Assert.Equal (5, lm.player.transform.position.x);
		Jugar ("slide slidereal 2");
		Assert.Equal (5, lm.player.transform.position.x);
		Host.SetAxis ("Horizontal", 100);
		lm.player.GetComponent<Paddle> ().amoverteclaod ();
		// The Horizontal axis moves the paddle from 5 to 5.2.
		Assert.Equal (5.2f, lm.player.transform.position.x);
	}

	[Fact]
	public void LosLadrillosSeRompenSumanYSueltanPoderes () {
		Empezar ();
		// One brick broken by the ball scores 100.
		Jugar ("click ingles", "click campaña", "touch Bola ladrillo");
		Assert.Equal (3, Cuantos ("ladrillo"));
		Assert.Equal ("100", lm.puntaje.text);
		// A paddle bullet breaks a brick and is removed with it.
		Object.Instantiate (lm.balaizquierda.bala);
		Jugar ("touch bala ladrillo");
		Assert.Equal (2, Cuantos ("ladrillo"));
		Assert.Equal (0, Cuantos ("bala"));
		Jugar ("touch Bola player");
		Assert.True (Visto ("sound golpe"));
		UnityEngine.Random.InitState (7);
		for (int i = 0; i < 300; i++) {
			lm.Getpiece (0, 1);
			Jugar ("touch Bola ladrillo");
		}
		// 40 to 80 powers in 300 breaks is a drop rate of about 13% to 27%.
		Assert.InRange (Host.Printed.Count (l => l.StartsWith ("show poder")), 40, 80);
	}

	/// <summary>
	/// Losing the ball takes one life, hides the paddle and clears falling powers, and the size is
	/// kept; after 1.5 s the paddle is back at x 0 with one new ball.
	/// </summary>
	[Fact]
	public void PerderUnaBolaCuestaUnaVidaYLimpiaLosPoderes () {
		Empezar ();
		Jugar ("click ingles", "click campaña", "click lanzar", "slide slidereal 1");
		Object.Instantiate (lm.poderes [1]);
		Jugar ("touch player pode2");
		Object.Instantiate (lm.poderes [0]);
		Jugar ("touch Bola suelo");
		Assert.Equal ("2", lm.vida.text);
		Assert.False (lm.player.GetComponent<Renderer> ().enabled);
		Assert.True (Visto ("sound muerte"));
		Assert.Equal (0, Cuantos ("poder"));
		Assert.Equal (2, lm.player.transform.localScale.x);
		Jugar ("wait 1.5");
		Assert.True (lm.player.GetComponent<Renderer> ().enabled);
		Assert.Equal (1, lm.player.transform.childCount);
		Assert.True (lm.lanzarpelota.interactable);
		Assert.Equal (0, lm.player.transform.position.x);
	}

	[Fact]
	public void GanarUnNivelAvanzaPagaYGuarda () {
		// A score of 1000 pays 2 coins, and the save moves from level 9 to 10.
		Empezar (d => d.nivpasad = 9);
		Jugar ("click campaña");
		lm._niveljuego.puntaje = 1000;
		Limpiar ();
		Assert.True (lm.winmenu.gameObject.activeSelf);
		Assert.Equal ("2", lm.normaldineropuntaje.text);
		Assert.Equal (2, Leer ().moneda);
		Assert.Equal (10, Leer ().nivpasad);
		Assert.Contains ("ACHIEVEMENT_ID_LEVEL_10", juegos.Achievements);
		Jugar ("click siguiente");
		Assert.Equal ("10", lm.textonivel.text);
		// Level 10 has 5 bricks.
		Assert.Equal (5, Cuantos ("ladrillo"));
	}

	[Fact]
	public void PerderLasVidasMuestraElMenuDeDerrota () {
		Empezar ();
		Jugar ("click ingles", "click campaña");
		// Three losses, each followed by the 1.5 s respawn, use up the 3 lives.
		for (int i = 0; i < 3; i++) {
			Jugar ("touch Bola suelo", "wait 1.5");
		}
		Assert.True (lm.losemenu.gameObject.activeSelf);
		Assert.Equal (0, Cuantos ("ladrillo"));
		Assert.False (lm.player.activeSelf);
	}

	[Fact]
	public void ElegirNivelAbreSoloLosPasadosYNoMueveElProgreso () {
		// With nivpasad 5 only levels 1 to 4 are open, and winning level 3 leaves nivpasad at 5.
		Empezar (d => d.nivpasad = 5);
		Jugar ("click libre");
		Assert.True (Boton ("4").interactable);
		Assert.False (Boton ("5").interactable);
		Jugar ("click 3");
		Assert.Equal ("3", lm.textonivel.text);
		Limpiar ();
		Assert.True (lm.winmenu.gameObject.activeSelf);
		Assert.Equal (5, Leer ().nivpasad);
	}

	[Fact]
	public void RepetirReconstruyeElNivel () {
		Empezar ();
		Jugar ("click ingles", "click campaña", "touch Bola ladrillo");
		// With one life left, one loss ends the game; repeating restores 3 lives, score 0 and 4
		// bricks.
		lm._niveljuego.vida = 1;
		Jugar ("touch Bola suelo", "click repetir");
		Assert.Equal (new[] { "3", "0" }, new[] { lm.vida.text, lm.puntaje.text });
		Assert.Equal (4, Cuantos ("ladrillo"));
	}

	[Fact]
	public void ElRetoDeColorAvanzaHastaTerminar () {
		// From challenge 160 a loss and a restart give the same board; clearing it saves 161 and
		// ends the challenges, and repeat rebuilds that board.
		Empezar (d => d.retpasad = 160);
		Jugar ("click color");
		for (int i = 0; i < 3; i++) {
			Jugar ("touch Bola suelo", "wait 1.5");
		}
		Assert.True (lm.losemenu.gameObject.activeSelf);
		Assert.Equal (0, Cuantos ("ladrillo"));
		Jugar ("click menu", "click color");
		Assert.StartsWith ("Color2_", GameObject.FindGameObjectWithTag ("ladrillo").name);
		Limpiar ();
		Assert.Equal (161, Leer ().retpasad);
		Assert.True (lm.camapañafinalizada.activeSelf);
		Assert.False (lm.siguiente.activeSelf);
		Jugar ("click repetir");
		Assert.StartsWith ("Color2_", GameObject.FindGameObjectWithTag ("ladrillo").name);
		Assert.True (lm.estadocolor);
	}

	[Fact]
	public void SupervivenciaSigueHastaPerderYReporta () {
		// Survival from 23 levels shows 30, starts with 2 lives and deals a new board after one is
		// cleared.
		Empezar (d => d.nivpasad = 23);
		Jugar ("click supervivencia");
		Assert.Equal ("30", lm.nivelesactualessuper.text);
		Jugar ("click jugarsuper");
		Assert.Equal ("2", lm.vida.text);
		Limpiar ();
		Jugar ("wait 0.1");
		Assert.True (lm.estadosuperv);
		Assert.True (Cuantos ("ladrillo") > 0);
		// 250000 points pay 500 coins and reach the 200000 achievement but not the 500000 one.
		lm._niveljuego.puntaje = 250000;
		Jugar ("touch Bola suelo", "wait 1.5", "touch Bola suelo");
		Assert.True (lm.losemenusup.gameObject.activeSelf);
		Assert.Equal ("250000", lm.finalsuperpuntaje.text);
		Assert.Equal (500, Leer ().moneda);
		Assert.Equal (250000, juegos.Leaderboards ["LEADERBOARD_ID_SURVIVAL"]);
		Assert.Contains ("ACHIEVEMENT_ID_SCORE_200000", juegos.Achievements);
		Assert.DoesNotContain ("ACHIEVEMENT_ID_SCORE_500000", juegos.Achievements);
	}

	/// <summary>
	/// Powers 4, 10, 1, 5 and 6 together give 6 red balls, shooting and a wall, each of which stops
	/// after its own time.
	/// </summary>
	[Fact]
	public void LosPoderesCambianBolasBalasYMuro () {
		Empezar ();
		Jugar ("click ingles", "click campaña", "click lanzar");
		foreach (int pode in new[] { 4, 10, 1, 5, 6 }) {
			Object.Instantiate (lm.poderes.First (p => p.name == "poder" + pode));
			Jugar ("touch player pode" + pode);
		}
		GameObject[] bolas = GameObject.FindGameObjectsWithTag ("Bola");
		Assert.Equal (6, bolas.Length);
		Assert.All (bolas, b => Assert.Equal (Color.red, b.GetComponent<Renderer> ().material.color));
		Assert.True (lm.player.GetComponent<Paddle> ().ayuda.enabled);
		Jugar ("wait 0.5");
		Assert.True (Balas >= 2);
		Jugar ("wait 3");
		Assert.All (bolas, b => Assert.False (b.transform.GetChild (0).gameObject.activeSelf));
		Jugar ("wait 2.5");
		Assert.False (lm.player.GetComponent<Paddle> ().ayuda.enabled);
		int balas = Balas;
		Jugar ("wait 1");
		Assert.Equal (balas, Balas);
		// A monster shot on the paddle removes every ball and takes a life.
		Object.Instantiate (lm.balamons);
		Jugar ("touch player pode20");
		Assert.Equal (0, Cuantos ("Bola"));
		Assert.Equal ("2", lm.vida.text);
	}

	/// <summary>
	/// With 1000 coins compra16 is off, compra1 costs 300 and leaves 700, and compra18 is refused.
	/// </summary>
	[Fact]
	public void LaTiendaVendeLoQueAlcanza () {
		Empezar (d => d.moneda = 1000);
		Jugar ("click tienda");
		Assert.Equal ("1000", Objeto ("dinero").GetComponent<Text> ().text);
		Assert.False (Boton ("compra16").interactable);
		Jugar ("click compra1", "click aceptar");
		Assert.Equal (700, Leer ().moneda);
		Assert.Equal (1, Leer ().desbols [1]);
		Assert.False (Boton ("compra1").interactable);
		Jugar ("click compra18");
		Assert.True (Objeto ("denegar").activeSelf);
		Assert.Null (Objeto ("aceptar"));
	}

	/// <summary>
	/// The mark is child 0 of the chosen button, and the choice is saved as bol and used for the
	/// next ball.
	/// </summary>
	[Fact]
	public void ElegirBolaMueveLaMarcaYSeJuegaConElla () {
		Empezar (d => d.desbols [5] = 1);
		Jugar ("click bolas");
		Assert.True (Boton ("5").interactable);
		Assert.False (Boton ("6").interactable);
		Assert.True (Boton ("0").transform.GetChild (0).gameObject.activeSelf);
		Jugar ("click 5");
		Assert.False (Boton ("0").transform.GetChild (0).gameObject.activeSelf);
		Assert.True (Boton ("5").transform.GetChild (0).gameObject.activeSelf);
		Jugar ("click listo", "click campaña");
		Assert.Equal (5, Leer ().bol);
		Assert.Equal ("bola5(Clone)", GameObject.FindGameObjectWithTag ("Bola").name);
	}

	/// <summary>
	/// _off saves cod2 1 and _on saves 0; a game start plays one of the musicas.
	/// </summary>
	[Fact]
	public void LaMusicaSeApagaYSeEnciende () {
		Empezar ();
		AudioSource musica = lm.GetComponent<AudioSource> ();
		Jugar ("click ingles", "click _off");
		Assert.Equal (1, Leer ().cod2);
		Assert.False (musica.isPlaying);
		Assert.True (lm._on.activeSelf);
		Assert.False (lm._off.activeSelf);
		Jugar ("click _on");
		Assert.Equal (0, Leer ().cod2);
		Assert.True (musica.isPlaying);
		Jugar ("click campaña");
		Assert.Contains (musica.clip, lm.musicas);
		Assert.True (musica.isPlaying);
	}

	/// <summary>
	/// Pause sets timeScale to 0, so powers do not fall and monsters do not shoot; leaving to the
	/// menu restores 1 and clears the board.
	/// </summary>
	[Fact]
	public void PausaMenuYSalir () {
		Empezar ();
		Jugar ("click ingles", "click campaña", "click lanzar", "click pausa");
		Assert.Equal (0, Time.timeScale);
		GameObject poder = Object.Instantiate (lm.poderes [0]);
		Jugar ("wait 2");
		Assert.Equal (0, poder.transform.position.y);
		Assert.Equal (0, Cuantos ("bala"));
		Jugar ("click continuar", "wait 1");
		Assert.True (poder.transform.position.y < 0);
		Jugar ("click pausa", "click menu");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new[] { 0, 0 }, new[] { Cuantos ("ladrillo"), Cuantos ("Bola") });
		Assert.True (lm.panelmenu.activeSelf);
		Jugar ("click salir");
		Assert.True (Host.Quit);
	}

	/// <summary>
	/// The levels board shows the reported 12.
	/// </summary>
	[Fact]
	public void RankingYLogrosMuestranLoReportado () {
		Empezar (d => d.nivpasad = 12);
		Jugar ("click ranking", "click logros");
		Assert.True (Visto ("leaderboard LEADERBOARD_ID_LEVELS: 12"));
		Assert.True (Visto ("achievements: "));
	}

	/// <summary>
	/// Games 1 and 2 show only banners and game 3 an interstitial; after game 4 the counter is
	/// reset, so game 5 shows none.
	/// </summary>
	[Fact]
	public void UnIntersticialCadaDosPartidas () {
		Empezar (d => d.nivpasad = 3);
		for (int i = 0; i < 2; i++) {
			Jugar ("click " + (i == 0 ? "campaña" : "siguiente"));
			Limpiar ();
			lm.baselocal.nivpasad = 3;
		}
		Assert.Equal (2, Veces ("banner banner-placeholder-id at Bottom"));
		Assert.False (Visto ("interstitial interstitial-placeholder-id"));
		Jugar ("click siguiente");
		Assert.True (Visto ("interstitial interstitial-placeholder-id"));
		Limpiar ();
		Jugar ("click siguiente");
		Limpiar ();
		lm.reiniciarinteristicial ();
		Jugar ("click siguiente");
		Assert.Equal (1, Veces ("interstitial interstitial-placeholder-id"));
	}

	[Fact]
	public void LosEnlacesAbrenSusDirecciones () {
		Empezar ();
		Jugar ("click ingles", "click calificar", "click youtube", "click masjuegos");
		// Each of the three link buttons opens an https address.
		Assert.Equal (3, Host.Printed.Count (l => l.StartsWith ("open https://")));
	}

	/// <summary>
	/// The scene's camera is switched to Depth, and a camera already set to DepthNormals keeps that
	/// mode after a frame.
	/// </summary>
	[Fact]
	public void LaCamaraPasaDeNingunaAProfundidad () {
		Empezar ();
		Assert.Equal (DepthTextureMode.Depth, Objeto ("camara").GetComponent<Camera> ().depthTextureMode);
		Camera otra = new GameObject ("otra").AddComponent<Camera> ();
		otra.depthTextureMode = DepthTextureMode.DepthNormals;
		otra.gameObject.AddComponent<EnableCameraDepthInForward> ();
		Host.Frame ();
		Assert.Equal (DepthTextureMode.DepthNormals, otra.depthTextureMode);
	}
}

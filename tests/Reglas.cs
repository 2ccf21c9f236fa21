using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class Reglas : Juego
{
	/// <summary>
	/// 23 levels passed shows 30; 300 passed with cod 2309 and balls 18 to 20 unlocked shows 350.
	/// </summary>
	[Fact]
	public void ElTopeDeSupervivenciaRedondeaLimitaYSuma () {
		Empezar (d => d.nivpasad = 23);
		lm.actualizarnivelssuper ();
		Assert.Equal ("30", lm.nivelesactualessuper.text);
		lm.baselocal.nivpasad = 300;
		lm.baselocal.cod = 2309;
		lm.baselocal.desbols [18] = lm.baselocal.desbols [19] = lm.baselocal.desbols [20] = 1;
		lm.actualizarnivelssuper ();
		Assert.Equal ("350", lm.nivelesactualessuper.text);
	}

	[Fact]
	public void CadaNivelSeLeeDeSuBloqueYEl520TerminaLaCampaña () {
		Empezar ();
		Jugar ("click ingles", "click campaña");
		CreateLevel crear = lm.GetComponent<CreateLevel> ();
		// Each block holds 40 levels: 40 is the last of niveles, 41 the first of niveles2, and 485
		// is niveles13 at (485 - 1) - 480 = 4.
		foreach ((int nivel, string[] bloque, int indice) in new[] { (40, lm.niveles, 39), (41, lm.niveles2, 0), (485, lm.niveles13, 4), (520, lm.niveles13, 39) }) {
			// The count of commas makes every entry unique, so the assert proves which entry was
			// read.
			bloque [indice] = "10" + new string (',', nivel);
			lm.baselocal.nivpasad = nivel;
			lm.Empezarnivelcampaña ();
			Assert.Equal (bloque [indice], crear.LecturaExcel);
		}
		// Clearing level 520 shows the campaign-finished panel with no next button.
		Limpiar ();
		Assert.True (lm.camapañafinalizada.activeSelf);
		Assert.False (lm.siguiente.activeSelf);
		// Challenges use the same 40 per block: 85 gives (85 - 1) / 40 = 2, the third block
		// color3, at index 84 - 80 = 4.
		lm.color3 [4] = "10" + new string (',', 85);
		lm.baselocal.retpasad = 85;
		lm.Empezarcolor ();
		Assert.Same (lm.color3 [4], crear.LecturaExcel);
	}

	/// <summary>
	/// Free play and the first repeat each show one; a repeat with the counter at 2 shows none, and
	/// after cod 2309 none show at all.
	/// </summary>
	[Fact]
	public void LosIntersticialesSiguenSusCuentas () {
		Empezar ();
		lm.Empezarlibre (1);
		Assert.Equal (1, Veces ("interstitial interstitial-placeholder-id"));
		lm.Empezarnivelcampaña ();
		lm.Repetirjugada ();
		Assert.Equal (2, Veces ("interstitial interstitial-placeholder-id"));
		lm.interisticial = 2;
		lm.Repetirjugada ();
		Assert.Equal (2, Veces ("interstitial interstitial-placeholder-id"));
		lm.baselocal.cod = 2309;
		lm.Empezarnivelcampaña ();
		lm.Empezarlibre (1);
		lm.interisticial = 3;
		lm.Repetirjugada ();
		Assert.Equal (2, Veces ("interstitial interstitial-placeholder-id"));
	}

	[Fact]
	public void LasBolasPremiumSiguenACod () {
		// The saved unlock of ball 16 is not enough: without cod 2309 the button stays off, even
		// after Actualizar.
		Empezar (d => d.desbols [16] = 1);
		Jugar ("click bolas");
		Assert.False (Boton ("16").interactable);
		lm.baselocal.desbols [16] = 1;
		Objeto ("bolas2").GetComponent<Botones> ().Actualizar ();
		Assert.False (Boton ("16").interactable);
		// With cod 2309 loading sets balls 16, 17 and 27 to 1.
		Empezar (d => d.cod = 2309);
		Assert.True (lm.imagenopaga.activeSelf);
		Assert.Equal (new[] { 1, 1, 1 }, new[] { lm.baselocal.desbols [16], lm.baselocal.desbols [17], lm.baselocal.desbols [27] });
		Jugar ("click bolas");
		Assert.True (Boton ("16").interactable);
		Assert.True (Boton ("17").interactable);
	}

	[Fact]
	public void SeCompraConLasMonedasJustas () {
		// 300 coins are exactly enough for compra2, so only the accept panel is made.
		Empezar (d => d.moneda = 300);
		Jugar ("click tienda", "click compra2");
		Assert.NotNull (Objeto ("aceptar"));
		Assert.Null (Objeto ("denegar"));
	}

	/// <summary>
	/// The second pickup restarts the timer: 3 s after it the range is still 4, and 5.6 s after it
	/// both range and size are back.
	/// </summary>
	[Fact]
	public void LosCambiosDeTamañoMuevenElRecorridoYVuelvenTras55 () {
		Empezar ();
		Jugar ("click ingles", "click campaña");
		Paddle paleta = lm.player.GetComponent<Paddle> ();
		Transform bola = paleta.transform.GetChild (0);
		Object.Instantiate (lm.poderes [1]);
		Jugar ("touch player pode2", "slide slidereal 1");
		Assert.Equal (4, lm.player.transform.position.x);
		Assert.Equal (2.38f, lm.baladerecha.position);
		// The ball is a child of the paddle, so its world size is the product of both local
		// scales.
		Assert.Equal (0.5f, bola.localScale.x * paleta.transform.localScale.x, 3);
		Jugar ("wait 3");
		Object.Instantiate (lm.poderes [1]);
		Jugar ("touch player pode2", "wait 3");
		Assert.Equal (4, paleta.maxmov);
		Jugar ("wait 2.6");
		Assert.Equal (5, paleta.maxmov);
		Assert.Equal (2, paleta.transform.localScale.x);
		Assert.Equal (1.3f, lm.baladerecha.position);
		Object.Instantiate (lm.poderes [2]);
		Jugar ("touch player pode3");
		Assert.Equal (5.4f, lm.player.transform.position.x);
		Assert.Equal (-0.9f, lm.balaizquierda.position);
		Assert.Equal (1.4f, paleta.transform.localScale.x, 3);
	}

	[Fact]
	public void LosMonstruosDisparanMasRapidoSegunElNivel () {
		// Within 4.1 s a level-151 monster fires twice and a level-1 monster once.
		foreach ((int nivel, int disparos) in new[] { (151, 2), (1, 1) }) {
			Empezar (d => d.nivpasad = nivel);
			Jugar ("click campaña", "click lanzar", "wait 4.1");
			Assert.Equal (disparos, Veces ("sound disparo"));
		}
	}

	[Fact]
	public void ElFondoNuncaQuedaBloqueado () {
		Empezar ();
		// A fixed seed makes the 300 draws repeatable.
		UnityEngine.Random.InitState (3);
		HashSet<string> vistos = new HashSet<string> ();
		for (int i = 0; i < 300; i++) {
			lm.Cambiarfondo ();
			vistos.Add (lm.materialdelfondo.material.name);
			if (i == 150) {
				// Before the unlocks only the two free backgrounds come up; after them fondo2 and
				// fondo8 appear too.
				Assert.Equal (new HashSet<string> { "fondo0", "fondo1" }, vistos);
				lm.baselocal.desbols [21] = 1;
				lm.baselocal.cod = 2309;
			}
		}
		Assert.Equal (new HashSet<string> { "fondo0", "fondo1", "fondo2", "fondo8" }, vistos);
	}

	[Fact]
	public void LosTablerosDeSupervivenciaSalenDeSusListas () {
		Empezar ();
		CreateLevel crear = lm.GetComponent<CreateLevel> ();
		HashSet<int> tipos = new HashSet<int> ();
		// The first 100 starts give only type 0 and 2 lives; after cod 2309 and ball 18, 4 lives
		// and types 1 and 2.
		for (int i = 0; i < 400; i++) {
			if (i == 100) {
				Assert.Equal (new HashSet<int> { 0 }, tipos);
				lm.baselocal.cod = 2309;
				lm.baselocal.desbols [18] = 1;
				lm.estadosuperv = false;
			}
			lm.EmpezarSupervivencia ();
			// Each board is cleared before the next start.
			crear.destruir ();
			Assert.Equal (i < 100 ? 2 : 4, lm._niveljuego.vida);
			int tipo = System.Array.IndexOf (lm.imagenintro, lm.tip.sprite), etiqueta = int.Parse (lm.textonivel.text);
			tipos.Add (tipo);
			if (tipo == 1 && etiqueta > 40) {
				Assert.Equal (lm.vip2 [etiqueta - 41], crear.LecturaExcel);
				// 41 marks that a type-1 board above 40 was read from vip2 at least once.
				tipos.Add (41);
			}
		}
		Assert.Equal (new HashSet<int> { 0, 1, 2, 41 }, tipos);
	}
}

using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test loads the example's scene with its own save folder and plays it as a player would.
/// </summary>
public abstract class Juego : IDisposable
{
	readonly string carpeta = Path.Combine (Path.GetTempPath (), "juego-" + Guid.NewGuid ());

	protected static LevelManager lm => LevelManager.Instance;
	protected static PlayGamesPlatform juegos => PlayGamesPlatform.Instance;
	protected string Guardado => Path.Combine (carpeta, "basedatos.json");

	/// <summary>Starts the game, on a save made from a new datbas when guardar is given.</summary>
	protected void Empezar (Action<datbas> guardar = null) {
		if (guardar != null) {
			datbas d = new datbas ();
			guardar (d);
			Directory.CreateDirectory (carpeta);
			File.WriteAllText (Guardado, JsonUtility.ToJson (d));
		}
		Escena.Cargar (carpeta);
	}

	protected static void Jugar (params string[] comandos) => Array.ForEach (comandos, Escena.Comando);

	protected datbas Leer () => JsonUtility.FromJson<datbas> (File.ReadAllText (Guardado));

	protected static int Cuantos (string etiqueta) => GameObject.FindGameObjectsWithTag (etiqueta).Length;

	protected static GameObject Objeto (string nombre) => Host.Objects.Find (o => o.name == nombre);

	protected static Button Boton (string nombre) => Objeto (nombre).GetComponent<Button> ();

	protected static bool Visto (string linea) => Host.Printed.Contains (linea);

	protected static int Veces (string linea) => Host.Printed.FindAll (l => l == linea).Count;

	/// <summary>Clears the board brick by brick with the ball.</summary>
	protected static void Limpiar () {
		for (int i = Cuantos ("ladrillo"); i > 0; i--) {
			Jugar ("touch Bola ladrillo");
		}
	}

	protected static int Balas => Host.Objects.FindAll (o => o.name == "balapaleta(Clone)").Count;

	public void Dispose () => Directory.Delete (carpeta, true);
}

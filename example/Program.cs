// Starts the game: the scene is built as the Unity player would load it, then one command a line
// from standard input (click NAME, slide NAME VALUE, wait SECONDS, touch A B).
using System;
using System.IO;
using UnityEngine;

Escena.Cargar (args.Length > 0 ? args [0] : Directory.GetCurrentDirectory ());
for (string linea; !Host.Quit && (linea = Console.ReadLine ()) != null;) {
	Escena.Comando (linea);
}

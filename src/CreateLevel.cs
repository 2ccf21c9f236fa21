using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a level from LecturaExcel, one level exported from a sheet: rows on lines, cells separated by
/// commas. An empty cell or 0 is no brick; any other is TP, T the season (Temporada) and P the PieceType.
/// </summary>
public class CreateLevel : MonoBehaviour {

	public string LecturaExcel;

	public Vector3 inicio = new Vector3 (-4.5f, 9f, 1f);//esquina superior izquierda

	public float ancho = 1f;

	public float alto = 0.6f;

	public bool color;//el ultimo nivel se construyo para el reto de color

	List<Piece> piezas = new List<Piece> ();

	public void crearnivel(){
		Construir (false);
	}

	public void CrearColor(){
		Construir (true);
	}

	void Construir(bool color){

		this.color = color;

		string[] filas = LecturaExcel.Split ('\n');
		for (int fila = 0; fila < filas.Length; fila++) {

			string[] celdas = filas [fila].Split (',');
			for (int columna = 0; columna < celdas.Length; columna++) {

				int celda;
				if (!int.TryParse (celdas [columna].Trim (), out celda) || celda == 0) {
					continue;
				}
				Piece pieza = color ? LevelManager.Instance.Getpiececolor (celda % 10, celda / 10) : LevelManager.Instance.Getpiece (celda % 10, celda / 10);
				pieza.transform.position = new Vector3 (inicio.x + columna * ancho, inicio.y - fila * alto, inicio.z);
				piezas.Add (pieza);
			}
		}
	}

	public void destruir(){

		foreach (Piece pieza in piezas) {
			Destroy (pieza.gameObject);
		}
		piezas.Clear ();
	}
}

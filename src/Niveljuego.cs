using System;

[Serializable]
public class Niveljuego {

	public int vida;

	public int puntaje;

	public int poder;

	public int nivelactual;
}

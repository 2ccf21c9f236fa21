using UnityEngine;

/// <summary>
/// One of the paddle's two bullet spawners: position is its x offset from the paddle.
/// </summary>
public class crearbalas : MonoBehaviour {

	public float position;

	public GameObject bala;

	/// <summary>
	/// Fires every 0.4 s and stops by itself after 5.5 s.
	/// </summary>
	public void empezaracrear(){
		cancelar ();
		InvokeRepeating ("disparar", 0, 0.4f);
		Invoke ("cancelar", 5.5f);
	}

	public void cancelar(){
		CancelInvoke ();
	}

	void disparar(){
		Transform paleta = LevelManager.Instance.player.transform;
		GameObject nueva = Instantiate (bala);
		nueva.transform.position = new Vector3 (paleta.position.x + position, paleta.position.y + 1f, paleta.position.z);
	}
}

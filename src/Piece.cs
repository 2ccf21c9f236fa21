using UnityEngine;

/// <summary>
/// A brick: a ball or a paddle bullet breaks it for 100 points, and one time in five it drops a power-up.
/// </summary>
public class Piece : MonoBehaviour {

	void OnCollisionEnter(Collision col){

		if (col.gameObject.GetComponent<BallSr> () == null && col.gameObject.tag != "bala") {
			return;
		}
		if (col.gameObject.tag == "bala") {
			Destroy (col.gameObject);
		}
		Destroy (gameObject);
		LevelManager.Instance._niveljuego.puntaje += 100;
		LevelManager.Instance.Actualizar ();

		if (Random.Range (0, 5) == 0) {
			GameObject[] poderes = LevelManager.Instance.poderes;
			GameObject poder = Instantiate (poderes [Random.Range (0, poderes.Length)]);
			poder.transform.position = transform.position;
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A ball. While in play it keeps the launch button off and its speed at ballInitialVeloc; on the paddle
/// with arreglar set it keeps its own size however the paddle is scaled.
/// </summary>
public class BallSr : MonoBehaviour {

	public bool ballinplay;

	public float ballInitialVeloc;

	public Vector3 velocidad;

	public Vector3 escalareordenar;

	public bool arreglar;

	public Button boton;

	public Slider slide;

	void Awake(){
		escalareordenar = transform.localScale;
	}

	void Start(){
		if (boton == null) {
			boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<Button> ();
		}
		if (slide == null) {
			slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<Slider> ();
		}
	}

	void Update(){

		if (ballinplay) {
			boton.interactable = false;
			Rigidbody rb = GetComponent<Rigidbody> ();
			rb.velocity = rb.velocity.normalized * ballInitialVeloc;
			velocidad = rb.velocity;
		} else if (arreglar && transform.parent != null) {
			Vector3 padre = transform.parent.localScale;
			transform.localScale = new Vector3 (escalareordenar.x / padre.x, escalareordenar.y / padre.y, escalareordenar.z / padre.z);
		}
	}

	/// <summary>
	/// Readies a ball made during play as Paddle.Botarpelota readies the launched one.
	/// </summary>
	public void chios(){
		transform.localScale = escalareordenar;
		GetComponent<TrailRenderer> ().enabled = true;
		GetComponent<ParticleSystem> ().Play ();
	}

	void OnCollisionEnter(Collision col){
		Paddle paleta = col.gameObject.GetComponent<Paddle> ();
		if (paleta != null) {
			paleta.SonidoGolpe ();
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "suelo") {
			Destroy (gameObject);
		}
	}
}

/*
 * Drives the player's paddle and the power-ups it catches. Every frame, Update places the paddle
 * on the fixed line y -12, with x interpolated between -maxmov and maxmov by slider, which adjust
 * sets. Power-ups that change maxmov therefore change how far the paddle reaches. crearpelota
 * parents a ball from LevelManager.getbola to the paddle, and Botarpelota launches it and starts
 * LevelManager's repeating "prueba" call. OnTriggerEnter applies a caught "poder" object's effect,
 * and timed effects are undone by eliminar methods scheduled with Invoke.
 */
using UnityEngine;

/// <summary>
/// Moves the game object that is controlled by the player.
/// </summary>
public class Paddle : MonoBehaviour
{
	/// <summary>
	/// Normalised position from 0 to 1: 0 puts the paddle at -maxmov, 1 at +maxmov and 0.5 at x 0.
	/// </summary>
	public float slider;

	public bool isplaying;

	// A variable to control the speed of the player.
	public float paddleSpeed = 1f;
	// A variable that holds the course that the player
	// needs to move in. It's a Vector3 variable to add it
	// directly to the game object's current position without
	// any further conversions.
	public Vector3 playerpos = new Vector3 (0f, -12f, 1f);

	/// <summary>
	/// Half-width of the travel range. Start sets it to 5, an enlarge sets 4 and a shrink sets 5.4
	/// until reset.
	/// </summary>
	public float maxmov;

	/// <summary>
	/// Copy of maxmov taken in Start and restored when a size power-up ends.
	/// </summary>
	private float auxmax;

	/// <summary>
	/// Original localScale from Start; size power-ups scale x relative to it, and the resets
	/// restore it.
	/// </summary>
	private Vector3 scala;

	/// <summary>
	/// The side shooters' offsets follow the paddle width: ±1.3 normally, ±2.38 enlarged and ±0.9
	/// shrunk.
	/// </summary>
	public crearbalas balaizquierda;

	public crearbalas baladerecha;

	/// <summary>
	/// Power-up 6 enables this renderer and its collider, and eliminarayuda disables them.
	/// </summary>
	public Renderer ayuda;

	/// <summary>
	/// Index 0 is the hit clip and index 1 the death clip, so at least two entries are required.
	/// </summary>
	public AudioClip[] audios;

	public void SonidoGolpe(){

		AudioSource audioss = gameObject.GetComponent<AudioSource> ();
		audioss.clip = audios[0];
		// Stopping before Play restarts the clip, so rapid hits each retrigger it from the start.
		audioss.Stop ();
		audioss.Play ();
	

	}

	public void SonidoMuerte(){

		AudioSource audioss = gameObject.GetComponent<AudioSource> ();
		audioss.clip = audios[1];
		audioss.Stop ();
		audioss.Play ();

	}


	// Use this for initialization
	void Start ()
	{

		maxmov = 5.0f;
		// Start uses a ±5.2 range but Update uses ±maxmov. With slider 0, the paddle starts at x
		// -5.2 and moves to -5 on the first Update.
		transform.position = new Vector3(Mathf.Lerp(-5.2f,5.2f,slider),-12f,1f);
		// Taken after maxmov is set, so the resets restore 5.
		auxmax = maxmov;
		scala = transform.localScale;
	}

	void Update()
	{
		// Position is rebuilt from slider each frame, which overwrites amoverteclaod's direct
		// moves. Example: with maxmov 4 and slider 0.25, Lerp gives x -2.
		transform.position = new Vector3(Mathf.Lerp(-maxmov,maxmov,slider),-12f,1f);
	}

	public void adjust(float newpos){

		slider = newpos;


	}



	public void crearpelota(){
		
		GameObject pelota = LevelManager.Instance.getbola ();
		// SetParent adds the ball as the last child, but Botarpelota reads child 0. This therefore
		// works only when the ball is the paddle's first child.
		pelota.transform.SetParent (transform,true);
		pelota.transform.localPosition = new Vector3 (0, 1.2f, 0);


	}

	public void Botarpelota(){

		Transform pelotita = gameObject.transform.GetChild (0);
		BallSr pelotamov = pelotita.gameObject.GetComponent<BallSr> ();
		Rigidbody rb = pelotita.gameObject.GetComponent<Rigidbody> ();

		// Unparenting lets the ball move on its own once isKinematic is off and physics takes
		// over.
		pelotamov.gameObject.transform.parent = null;

		pelotamov.ballinplay = true;
		rb.isKinematic = false;

		// Launches straight up at ballInitialVeloc and copies that velocity into BallSr.velocidad.
		rb.velocity = new Vector3 (0,pelotamov.ballInitialVeloc,0);
		pelotamov.velocidad = rb.velocity;
        Debug.Log ("se boto pelota");
		pelotamov.gameObject.transform.localScale = pelotamov.escalareordenar;
		pelotita.GetComponent<TrailRenderer> ().enabled = true;
		pelotita.GetComponent<ParticleSystem> ().Play ();
		// "prueba" starts after 1 s, and its period shrinks as nivpasad grows: 3.35 s below 100,
		// then 3, 2.65, 2.4 and 2.25, down to 2 s for 500 to 520. A nivpasad of 0, or of 521 and
		// above, schedules nothing here. No earlier schedule is cancelled by a launch.
		if (LevelManager.Instance.estadojuego) {

			if (LevelManager.Instance.baselocal.nivpasad > 0 && LevelManager.Instance.baselocal.nivpasad < 100) {
			
				LevelManager.Instance.InvokeRepeating ("prueba", 1, 3.35f);

			}
			else if (LevelManager.Instance.baselocal.nivpasad >= 100 && LevelManager.Instance.baselocal.nivpasad < 200) {

				LevelManager.Instance.InvokeRepeating ("prueba", 1, 3);

			}
			else if (LevelManager.Instance.baselocal.nivpasad >= 200 && LevelManager.Instance.baselocal.nivpasad < 300) {

				LevelManager.Instance.InvokeRepeating ("prueba", 1, 2.65f);

			} else if (LevelManager.Instance.baselocal.nivpasad >= 300 && LevelManager.Instance.baselocal.nivpasad < 400) {

				LevelManager.Instance.InvokeRepeating ("prueba", 1, 2.4f);

			} else if (LevelManager.Instance.baselocal.nivpasad >= 400 && LevelManager.Instance.baselocal.nivpasad < 500) {

				LevelManager.Instance.InvokeRepeating ("prueba", 1, 2.25f);

			} else if (LevelManager.Instance.baselocal.nivpasad >= 500 && LevelManager.Instance.baselocal.nivpasad < 521) {

				LevelManager.Instance.InvokeRepeating ("prueba", 1, 2f);

			}

		} else if(LevelManager.Instance.estadosuperv){
		
			// Survival uses a fixed 3.8 s period; any other mode uses 3 s.
			LevelManager.Instance.InvokeRepeating ("prueba", 1, 3.8f);
		}else{

			LevelManager.Instance.InvokeRepeating ("prueba", 1, 3);
		}

	}
	/// <summary>
	/// Move the player accordingly.
	/// </summary>
	public void amoverteclaod ()
	{
		// Calculate the where the paddlee needs to move.
		float tmp = transform.position.x + Input.GetAxis ("Horizontal") * paddleSpeed;
		// Update the variable.
		playerpos = new Vector3 (Mathf.Clamp (tmp, -5.2f, 5.2f), -12f, 1f);
		// Update the position of the player.
		transform.position = playerpos;
	}

	/// <summary>
	/// Dispatches on the caught object's Poder.pode. Every branch except pode 20 destroys
	/// other.transform.parent, so a "poder" collider needs both a parent and a Poder component.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		if(other.gameObject.tag == "poder"){
		
			Poder poderquetomo = other.GetComponent<Poder> ();

			if (poderquetomo.pode == 1) {

				// Cancelling first makes a repeat pickup restart the 3.2 s timer instead of ending
				// the effect early.
				CancelInvoke ("eliminarcometa");

				GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

				if (bolillas.Length != 0) {

					foreach (GameObject bola in bolillas) {


						Transform cometa = bola.transform.GetChild (0);

						cometa.gameObject.SetActive (true);

						// Renderer.material gives each ball its own material instance, so the red
						// affects only that ball until eliminarcometa sets white.
						Material materialbola = bola.GetComponent<Renderer> ().material;

						materialbola.SetColor ("_Color", Color.red);


					}


				}

	
				Destroy (other.transform.parent.gameObject);
				Invoke ("eliminarcometa", 3.2f);

			}

			if (poderquetomo.pode == 2) {

				// Both size timers are cancelled, so the latest size pickup wins and lasts a fresh
				// 5.5 s.
				CancelInvoke ("eliminaraumento");
				CancelInvoke ("eliminarpequeño");

				GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

				if (bolillas.Length != 0) {
					
					foreach (GameObject bola in bolillas) {

						BallSr bolilla = bola.GetComponent<BallSr> ();

						bolilla.arreglar = true;


					}


				}

				// Enlarged paddle: travel ±4 and width 1.7 times the original, so an original x
				// scale of 2 becomes 3.4.
				maxmov = 4;

				gameObject.transform.localScale = new Vector3 (1.7f*scala.x,scala.y,scala.z);
                
				baladerecha.position = 2.38f;
				balaizquierda.position = -2.38f; 

				Invoke ("eliminaraumento", 5.5f);
				Destroy (other.transform.parent.gameObject);

			}
			if (poderquetomo.pode == 3) {
				CancelInvoke ("eliminarpequeño");
				CancelInvoke ("eliminaraumento");

				GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

				if (bolillas.Length != 0) {

					foreach (GameObject bola in bolillas) {

						BallSr bolilla = bola.GetComponent<BallSr> ();

						bolilla.arreglar = true;


					}


				}

				// Shrunk paddle: 0.7 times the width and a wider travel of ±5.4.
				maxmov = 5.4f;
				gameObject.transform.localScale = new Vector3 (0.7f*scala.x,scala.y,scala.z);
                
				baladerecha.position = 0.9f;
				balaizquierda.position = -0.9f;

				Invoke ("eliminarpequeño", 5.5f);
				Destroy (other.transform.parent.gameObject);

			}

			// Replaces each current ball with three new ones offset 0.38 to the right, to the left
			// and below, then destroys the original.
			if (poderquetomo.pode == 4) {

				GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");


				if (bolillas.Length != 0) {

					foreach (GameObject bola in bolillas) {
					
						
						GameObject bol = LevelManager.Instance.getbola ();
						bol.transform.position = new Vector3 (bola.transform.position.x + 0.38f, bola.transform.position.y, bola.transform.position.z);
						BallSr bolillalancer = bol.GetComponent<BallSr> ();
						Rigidbody rb = bol.GetComponent<Rigidbody> ();
						bolillalancer.ballinplay = true;
						rb.isKinematic = false;
						bolillalancer.chios ();
						bol.GetComponent<TrailRenderer> ().widthMultiplier = 0;

						Rigidbody rbbola = bola.GetComponent<Rigidbody> ();

						// The direction blends the difference of the two normalised positions with
						// the parent's normalised velocity, halves it, drops z and renormalises,
						// so speed equals ballInitialVeloc. Example: (0.02,0,0)+(0,1,0) halves to
						// (0.01,0.5,0), which normalises to about (0.02,1,0).
						Vector3 velocidadderecha = (bol.transform.position.normalized - bola.transform.position.normalized + rbbola.velocity.normalized) / 2;

						velocidadderecha = new Vector3 (velocidadderecha.x,velocidadderecha.y,0);
						velocidadderecha = velocidadderecha.normalized;
						rb.velocity = velocidadderecha * bolillalancer.ballInitialVeloc;

						// The UI references are found by tag for each new ball. Objects tagged
						// botonlanzar and slidereal must exist, or GetComponent is called on null.
						bolillalancer.boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<UnityEngine.UI.Button>();
						bolillalancer.slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<UnityEngine.UI.Slider> ();


						GameObject pelota = LevelManager.Instance.getbola ();
						pelota.transform.position = new Vector3 (bola.transform.position.x - 0.38f, bola.transform.position.y, bola.transform.position.z);
						BallSr bolilla = pelota.GetComponent<BallSr> ();
						Rigidbody rg = pelota.GetComponent<Rigidbody> ();
						bolilla.ballinplay = true;
						rg.isKinematic = false;
						bolilla.chios ();
						pelota.GetComponent<TrailRenderer> ().widthMultiplier = 0;
						Vector3 velocidadizquierda = (pelota.transform.position.normalized - bola.transform.position.normalized + rbbola.velocity.normalized) / 2;

						// Halving and negating y gives this ball a flatter path, vertically
						// opposite the right ball.
						velocidadizquierda = new Vector3 (velocidadizquierda.x, -velocidadizquierda.y / 2, 0);
						velocidadizquierda = velocidadizquierda.normalized;
						rg.velocity = velocidadizquierda * bolilla.ballInitialVeloc;

						bolilla.boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<UnityEngine.UI.Button>();
						bolilla.slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<UnityEngine.UI.Slider> ();
						GameObject abajo = LevelManager.Instance.getbola ();
						abajo.transform.position = new Vector3 (bola.transform.position.x, bola.transform.position.y - 0.38f, bola.transform.position.z);
						BallSr bolillaabajo = abajo.GetComponent<BallSr> ();
						Rigidbody rbabajo = abajo.GetComponent<Rigidbody> ();
						bolillaabajo.ballinplay = true;
						rbabajo.isKinematic = false;
						bolillaabajo.chios ();
						abajo.GetComponent<TrailRenderer> ().widthMultiplier = 0;

						Vector3 velocidadabajo = (abajo.transform.position.normalized - bola.transform.position.normalized + rbbola.velocity.normalized) / 2;

						// Negating y sends this ball the opposite vertical way from the blended
						// direction.
						velocidadabajo = new Vector3 (velocidadabajo.x, -velocidadabajo.y, 0);
						velocidadabajo = velocidadabajo.normalized;
						rbabajo.velocity = velocidadabajo * bolillaabajo.ballInitialVeloc;

						bolillaabajo.boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<UnityEngine.UI.Button>();
						bolillaabajo.slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<UnityEngine.UI.Slider> ();
						Destroy (bola);

					}


				}
				Destroy (other.transform.parent.gameObject);
			}
			if (poderquetomo.pode == 5) {

				baladerecha.empezaracrear ();
				balaizquierda.empezaracrear ();
		
				Destroy (other.transform.parent.gameObject);
			}
			if (poderquetomo.pode == 6) {
				// A repeat pickup restarts the 5.5 s helper timer.
				CancelInvoke ("eliminarayuda");
				ayuda.enabled = true;
				ayuda.gameObject.GetComponent<Collider> ().enabled = true;
				Invoke ("eliminarayuda", 5.5f);
				Destroy (other.transform.parent.gameObject);

			}
			// Clears balls through LevelManager and stops the repeating "prueba" call; the caught
			// object is not destroyed here.
			if (poderquetomo.pode == 20) {

				LevelManager.Instance.eliminarpelotas ();
				LevelManager.Instance.CancelInvoke ("prueba");



			}
			// Same split as pode 4 but with only the right and left balls, so each ball becomes
			// two.
			if (poderquetomo.pode == 10) {


				GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");


				if (bolillas.Length != 0) {

					foreach (GameObject bola in bolillas) {

						GameObject bol = LevelManager.Instance.getbola ();
						bol.transform.position = new Vector3 (bola.transform.position.x + 0.38f, bola.transform.position.y, bola.transform.position.z);
						BallSr bolillalancer = bol.GetComponent<BallSr> ();
						Rigidbody rb = bol.GetComponent<Rigidbody> ();
						bolillalancer.ballinplay = true;
						rb.isKinematic = false;
						bolillalancer.chios ();
						bol.GetComponent<TrailRenderer> ().widthMultiplier = 0;

						Rigidbody rbbola = bola.GetComponent<Rigidbody> ();

						Vector3 velocidadderecha = (bol.transform.position.normalized - bola.transform.position.normalized + rbbola.velocity.normalized) / 2;

						velocidadderecha = new Vector3 (velocidadderecha.x,velocidadderecha.y,0);
						velocidadderecha = velocidadderecha.normalized;
						rb.velocity = velocidadderecha * bolillalancer.ballInitialVeloc;

						bolillalancer.boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<UnityEngine.UI.Button>();
						bolillalancer.slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<UnityEngine.UI.Slider> ();


						GameObject pelota = LevelManager.Instance.getbola ();
						pelota.transform.position = new Vector3 (bola.transform.position.x - 0.38f, bola.transform.position.y, bola.transform.position.z);
						BallSr bolilla = pelota.GetComponent<BallSr> ();
						Rigidbody rg = pelota.GetComponent<Rigidbody> ();
						bolilla.ballinplay = true;
						rg.isKinematic = false;
						bolilla.chios ();
						pelota.GetComponent<TrailRenderer> ().widthMultiplier = 0;
						Vector3 velocidadizquierda = (pelota.transform.position.normalized - bola.transform.position.normalized + rbbola.velocity.normalized) / 2;

						velocidadizquierda = new Vector3 (velocidadizquierda.x, -velocidadizquierda.y / 2, 0);
						velocidadizquierda = velocidadizquierda.normalized;
						rg.velocity = velocidadizquierda * bolilla.ballInitialVeloc;

						bolilla.boton = GameObject.FindGameObjectWithTag ("botonlanzar").GetComponent<UnityEngine.UI.Button>();
						bolilla.slide = GameObject.FindGameObjectWithTag ("slidereal").GetComponent<UnityEngine.UI.Slider> ();

						Destroy (bola);

					}


				}

				Destroy (other.transform.parent.gameObject);


			}
		}
	}

	/// <summary>
	/// Restores maxmov, scale, every ball's arreglar flag and the shooters' default ±1.3.
	/// eliminaraumento has the same body, so either reset ends any size effect.
	/// </summary>
	public void eliminarpequeño(){

		maxmov = auxmax;

		gameObject.transform.localScale = scala;

		GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

		if (bolillas.Length != 0) {

			foreach (GameObject bola in bolillas) {

			
				BallSr bolilla = bola.GetComponent<BallSr> ();


				bolilla.arreglar = false;

			}


		}

		baladerecha.position = 1.3f;
		balaizquierda.position = -1.3f;

	}

	public void eliminaraumento(){

		maxmov = auxmax;

		gameObject.transform.localScale = scala;

		GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

		if (bolillas.Length != 0) {

			foreach (GameObject bola in bolillas) {


				BallSr bolilla = bola.GetComponent<BallSr> ();


				bolilla.arreglar = false;

			}


		}

		baladerecha.position = 1.3f;
		balaizquierda.position = -1.3f;



	}

	public void eliminarayuda(){

		ayuda.enabled = false;
		ayuda.gameObject.GetComponent<Collider> ().enabled = false;
	}

	/// <summary>
	/// Hides child 0 and sets the colour to white on every ball currently tagged Bola, including
	/// balls spawned after the comet pickup.
	/// </summary>
	public void eliminarcometa(){

		GameObject[] bolillas = GameObject.FindGameObjectsWithTag ("Bola");

		if (bolillas.Length != 0) {

			Debug.Log (bolillas.Length);

		}

		foreach (GameObject bola in bolillas) {

			Transform cometa = bola.transform.GetChild (0);

			cometa.gameObject.SetActive (false);

			Material materialbola = bola.GetComponent<Renderer> ().material;

			materialbola.SetColor ("_Color", Color.white);


		}

	}



}

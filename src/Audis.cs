using UnityEngine;

public class Audis : MonoBehaviour {

	public AudioClip[] audios;

	public void Ganas(){
		Sonar (audios [0]);
	}

	public void Pierdes(){
		Sonar (audios [1]);
	}

	void Sonar(AudioClip clip){
		AudioSource audioss = gameObject.GetComponent<AudioSource> ();
		audioss.clip = clip;
		audioss.Stop ();
		audioss.Play ();
	}
}

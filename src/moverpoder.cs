using UnityEngine;

/// <summary>
/// Falls at velocidad units per second along its own down axis, independent of frame rate.
/// </summary>
public class moverpoder : MonoBehaviour {

	public float velocidad;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Translate (0, -velocidad * Time.deltaTime, 0);

	}
}

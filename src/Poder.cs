using UnityEngine;

public class Poder : MonoBehaviour {

	/// <summary>
	/// Effect code read by Paddle.OnTriggerEnter: 1..6, 10 or 20; other values do nothing.
	/// </summary>
	public int pode;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}

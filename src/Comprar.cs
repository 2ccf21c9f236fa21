using UnityEngine;

public class Comprar : MonoBehaviour {

	/// <summary>
	/// Index into desbols that PanelCompras checks for this button.
	/// </summary>
	public int variable;

	public int precio;

	public int panel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

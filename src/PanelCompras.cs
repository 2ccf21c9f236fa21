/*
 * Refreshes a shop panel. Each child Button must carry a Comprar component, and the button is
 * enabled only while desbols[variable] is 0. textodinero shows the current moneda.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelCompras : MonoBehaviour {

	public Text textodinero;
	public void Actualizar(){
	
		Button[] b;

		b = GetComponentsInChildren<Button> ();

		for (int i = 0; i < b.Length; i++) {
			
							
			int j = b [i].gameObject.GetComponent<Comprar> ().variable;

			if (LevelManager.Instance.baselocal.desbols [j] == 0) {


				b [i].interactable = true;

			} else {
				b [i].interactable = false;

			}
            // Items 16, 17 and 27 are always disabled here, whatever their unlock flag.
            if(j == 16 || j == 17 || j == 27)
            {
                b[i].interactable = false;
            }
        }

		textodinero.text = LevelManager.Instance.baselocal.moneda.ToString ();

	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

/*
 * Styles and unlocks a level-select grid. Cambiar copies nivpasad into nivelmax, then for each
 * child Image sets its Text's size, style and colour and labels it with the object's name. The
 * Image's Button is enabled when that name parses as a number below nivelmax.
 */
using UnityEngine;
using UnityEngine.UI;


public class panelkun : MonoBehaviour {

	public int nivelmax;
	// Use this for initialization
	void Start () {
		
	}

	public void Cambiar(){

        nivelmax = LevelManager.Instance.baselocal.nivpasad;

		Image[] im = GetComponentsInChildren<Image> ();

		for (int i = 0; i < im.Length; i++) {
		
			im [i].GetComponentInChildren<Text> ().fontSize = 26;

			im [i].GetComponentInChildren<Text> ().fontStyle = FontStyle.BoldAndItalic;

			im [i].GetComponentInChildren<Text> ().color = new Color (255, 255, 0, 255);

			im [i].GetComponentInChildren<Text> ().text = im [i].gameObject.name;

			int numero;

			// Images whose names are not numbers are styled and labelled, but their Button is left
			// unchanged.
			if (int.TryParse(im [i].gameObject.name,out numero)) {

				// With nivpasad 5, levels 1 to 4 are enabled and level 5 is not.
				if(numero < nivelmax){

					im [i].gameObject.GetComponent<Button> ().interactable = true;

				}
				else {

					im [i].gameObject.GetComponent<Button> ().interactable = false;

				}

			}
		}

	}

	// Update is called once per frame
	void Update () {
		
	}
}

/*
 * Refreshes a grid of ball-choice buttons from the save data in LevelManager.Instance.baselocal.
 * Actualizar enables each child Button whose desbols flag is 1 and shows the marker child of the
 * button whose name equals bol. ElegirBola stores a new bol and moves the marker. Every button's
 * GameObject name must parse as an integer, or int.Parse throws.
 */
using UnityEngine;
using UnityEngine.UI;


public class Botones : MonoBehaviour
{



	public int nivpanel;



	// Use this for initialization
	void Start ()
	{


	}

	// Update is called once per frame
	void Update ()
	{
	}

	public void Actualizar(){



		Button[] b;
		b = GetComponentsInChildren<Button> ();
		for (int i = 0; i < b.Length; i++  ) {
           

			b [i].transform.GetChild (0).gameObject.SetActive (false);

			// The flag index is the button's child position plus nivpanel times 9. For example,
			// nivpanel 2 and the fourth button (i = 3) read desbols[21], so child order must match
			// the save layout.
			if (LevelManager.Instance.baselocal.desbols [i + (nivpanel * 9)] == 1) {
			
				b [i].interactable = true;

				if (LevelManager.Instance.baselocal.bol == int.Parse (b [i].gameObject.name)) {

					b [i].transform.GetChild (0).gameObject.SetActive (true);

				}

                // Buttons named 16 or 17 stay locked even when unlocked in desbols, unless cod is
                // 2309.
                if (int.Parse(b[i].gameObject.name) == 16 || int.Parse(b[i].gameObject.name) == 17)
                {
                    if (LevelManager.Instance.baselocal.cod != 2309)
                    {
                        b[i].interactable = false;
                    }
                    else if (LevelManager.Instance.baselocal.cod == 2309)
                    {
                        b[i].interactable = true;
                    }
                }
            } else {
			
				b [i].interactable = false;

			}

		}

	}



	/// <summary>
	/// Stores the choice and moves the marker to the button whose name equals bola.
	/// </summary>
	public void ElegirBola(int bola){
	
		LevelManager.Instance.baselocal.bol = bola;
		Button[] b;
		b = GetComponentsInChildren<Button> ();
		for (int i = 0; i < b.Length; i++) {
		
			b [i].transform.GetChild (0).gameObject.SetActive (false);

			if (LevelManager.Instance.baselocal.bol == int.Parse (b [i].gameObject.name)) {

				b [i].transform.GetChild (0).gameObject.SetActive (true);

			}

		}
	}
}

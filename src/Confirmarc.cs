/*
 * Backs a purchase confirmation. DarVar, DarPre and DarPan store the item's desbols index, price
 * and shop panel, and must run first. Verificar then shows the accept or the deny object depending
 * on whether moneda covers precio. CompraAceptada charges the price, unlocks the item, calls
 * Grabar3 and refreshes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Confirmarc : MonoBehaviour {

	public Sprite[] imagenes;

	public Image fuente;

	public int variable;

	public int precio;

	public int panel;

	public PanelCompras[] paneles;

	public GameObject aceptarcompra;

	public GameObject denegarcomprar;

	public void cambiarimagen(int indice){
		
		this.fuente.sprite = imagenes[indice];
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void DarVar(int nuevavariable){
	
		variable = nuevavariable;
	}
	public void DarPre(int nuevoprecio){

		precio = nuevoprecio;
	}
	public void DarPan(int nuevopanel){
		panel = nuevopanel;
	}


	public void CompraAceptada(){

		LevelManager.Instance.baselocal.moneda -= precio;
		LevelManager.Instance.baselocal.desbols[variable] = 1;

		LevelManager.Instance.Grabar3 ();

		// panel is 1-based, so panel 1 refreshes paneles[0]; a panel of 0 would index out of
		// range.
		paneles[panel-1].Actualizar ();

	}

	public void Verificar(){

		if (precio > LevelManager.Instance.baselocal.moneda) {
			aceptarcompra.SetActive (false);
			denegarcomprar.SetActive (true);
		} else {
			aceptarcompra.SetActive (true);
			denegarcomprar.SetActive (false);
		}
	
	}
}

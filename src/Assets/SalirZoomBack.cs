/*
 * Closes a zoom on click: hides itself and padre, shows buttons and enables the camera's
 * BackMenuPressed component again.
 */
using UnityEngine;

public class SalirZoomBack : MonoBehaviour {
	public GameObject padre;
	public GameObject camara;
	public GameObject buttons;
	
	// Use this for initialization
	void Start () {
	}

	void Update () {
	}
	
	void OnMouseDown() {
		this.gameObject.SetActive(false);
		padre.SetActive(false);
		buttons.SetActive(true);
		
		camara.GetComponent<BackMenuPressed>().enabled = true;
	}
}

/*
 * On click-release, shows zoomImagen and backButton, hides nivelSwapButton and buttons, and
 * disables the camera's BackMenuPressed component if it is enabled.
 */
using UnityEngine;

public class zoomMainNivel : MonoBehaviour {
	public GameObject zoomImagen;
	public GameObject backButton;
	public GameObject nivelSwapButton;
	public GameObject camara;
	public GameObject buttons;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseUpAsButton() {
		zoomImagen.SetActive(true);
		backButton.SetActive(true);
		nivelSwapButton.SetActive(false);
		buttons.SetActive(false);
		
		if (camara.GetComponent<BackMenuPressed>().enabled) {
			camara.GetComponent<BackMenuPressed>().enabled = false;
		}
	}
}

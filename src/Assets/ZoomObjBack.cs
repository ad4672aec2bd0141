/*
 * On click-release over this collider, shows zoomImagen and backButton, hides buttons, and
 * disables the camera's BackMenuPressed component if it is enabled.
 */
using UnityEngine;

public class ZoomObjBack : MonoBehaviour {
	private Color color;
	public GameObject zoomImagen;
	public GameObject backButton;
	public GameObject camara;
	public GameObject buttons;

	// Use this for initialization
	void Start () {
	}

	void Update () {
	}
	
	void OnMouseUpAsButton() {
		zoomImagen.SetActive(true);
		backButton.SetActive(true);
		buttons.SetActive(false);
		
		if (camara.GetComponent<BackMenuPressed>().enabled) {
			camara.GetComponent<BackMenuPressed>().enabled = false;
		}
	}
}

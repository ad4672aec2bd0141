/*
 * On click-release, opens the door zoom when the Level4Controller door flag is set, and also hides
 * buttons and shows the back button. Without the flag, it opens only the zoom image, and only when
 * itemKeyActive is shown and itemKeyInactive is hidden.
 */
using UnityEngine;

public class ZoomObjBackDoor : MonoBehaviour {
	public GameObject itemKeyInactive;
	public GameObject itemKeyActive;
	public GameObject zoomImagen;
	public GameObject backButton;
	public GameObject camara;
	public GameObject buttons;
	public Level4Controller controller;
	
	// Use this for initialization
	void Start () {
	}

	void Update () {
	}
	
	void OnMouseUpAsButton() {
		bool state = controller.getDoorFrozen();

		if (state) {
			buttons.SetActive(false);
			manageDoorZoom();
			backButton.SetActive(true);
		}
		else if (itemKeyActive.activeSelf && !itemKeyInactive.activeSelf) {
			manageDoorZoom();
		}	
	}

	private void manageDoorZoom() {
		zoomImagen.SetActive(true);

		if (camara.GetComponent<BackMenuPressed>().enabled) {
			camara.GetComponent<BackMenuPressed>().enabled = false;
		}
	}
}

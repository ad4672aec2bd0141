/*
 * On click, plays itemSound, hides currentObject, shows nextObjectCollider and applies both patch
 * lists. It then deactivates its own object.
 */
using UnityEngine;

public class manageDish : MonoBehaviour {
	public GameObject currentObject;
	public GameObject nextObjectCollider;
	public GameObject[] patchToActivate;
	public GameObject[] patchToDeactivate;

	public AudioSource itemSound;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown() {
		itemSound.Play();
		currentObject.SetActive(false);
		nextObjectCollider.SetActive(true);

		if (patchToActivate.Length > 0) {
			for (int i = 0; i < patchToActivate.Length; i++) {
				patchToActivate[i].SetActive(true);
			}
		}

		// Deactivation runs after activation, so an object listed in both arrays ends up inactive.
		if (patchToDeactivate.Length > 0) {
			for (int i = 0; i < patchToDeactivate.Length; i++) {
				patchToDeactivate[i].SetActive(false);
			}
		}

		this.gameObject.SetActive(false);
	}
}

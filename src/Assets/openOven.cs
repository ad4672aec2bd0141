/*
 * On click, shows both oven patches and disables this object's BoxCollider2D so later clicks are
 * ignored.
 */
using UnityEngine;

public class openOven : MonoBehaviour {
	public GameObject patchOven;
	public GameObject patchOvenNivel;

	void Start () {
	}

	void Update () {
	}

	void OnMouseDown() {
		patchOven.SetActive(true);
		patchOvenNivel.SetActive(true);
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
}

/*
 * Activates patchIceBlockEmpty when a mouse press on this collider is released.
 */
using UnityEngine;

public class activatePatchIceBlockEmpty : MonoBehaviour {
	public GameObject patchIceBlockEmpty;

	void Start() {
	}

	void Update() {

	}

	void OnMouseUp() {
		patchIceBlockEmpty.SetActive(true);
	}
}

/*
 * On click, turns off itemCollider's BoxCollider2D, but only while itemActive is shown.
 */
using UnityEngine;

public class disableItemCollider : MonoBehaviour {
	public GameObject itemActive;
	public GameObject itemCollider;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown() {
		if (itemActive.activeSelf) {
			itemCollider.GetComponent<BoxCollider2D>().enabled = false;
		}
	}
}

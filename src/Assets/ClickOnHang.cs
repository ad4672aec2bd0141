/*
 * Forwards a mouse press on this collider to the shared HangController, calling the left or right
 * change by leftOrRight, unless setEnable has turned it off.
 */
using UnityEngine;

public class ClickOnHang : MonoBehaviour {
	public HangController hangController;
	public int leftOrRight; //0 left, 1 right

	private bool enable = true;

	void Start () {
	}

	void Update () {
	}

	void OnMouseDown() {
		if (enable) {
			if (leftOrRight == 0) {
				hangController.changeLeftHang();
			}
			else if (leftOrRight == 1) {
				hangController.changeRightHang();
			}
		}
	}

	public void setEnable(bool val) {
		enable = val;
	}
}

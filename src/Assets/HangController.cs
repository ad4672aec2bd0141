/*
 * Cycles two sets of hang objects on clicks and adds an L or R to a rolling buffer for each click.
 * When the last nine clicks match the stored code while patchActivated is active, the
 * PatchesAndColliders component is enabled. Each OnEnable clears the buffer, hides every hang and
 * disables that component again.
 */
using UnityEngine;

public class HangController : MonoBehaviour {

	public GameObject patchActivated;
	public PatchesAndColliders controller;

	public GameObject[] hangLeft;
	public GameObject[] hangRight;

	private int leftIndex;
	private int rightIndex;
	private string code = "LRRLLRRLR";
	private string currentCode = string.Empty;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnEnable() {
		reset();
	}

	private void reset() {
		currentCode = string.Empty;
		leftIndex = 0;
		rightIndex = 0;

		for (int i  = 0; i < hangLeft.Length; i++) {
			hangLeft[i].SetActive(false);
		}

		for (int i = 0; i < hangRight.Length; i++) {
			hangRight[i].SetActive(false);
		}

		controller.enabled = false;
	}

	public void changeLeftHang() {
		// The index runs from 0 to Length, and 0 shows nothing; with three objects it goes 1, 2,
		// 3, 0 and shows element index-1.
		leftIndex = (leftIndex + 1) % (hangLeft.Length + 1);

		for (int i = 0; i < hangLeft.Length; i++) {
			hangLeft[i].SetActive(false);
		}

		if (leftIndex != 0) {
			hangLeft[leftIndex - 1].SetActive(true);
		}

		currentCode += "L";

		checkCombination();
	}

	public void changeRightHang() {
		rightIndex = (rightIndex + 1) % (hangRight.Length + 1);

		for (int i = 0; i < hangRight.Length; i++) {
			hangRight[i].SetActive(false);
		}
		
		if (rightIndex != 0) {
			hangRight[rightIndex - 1].SetActive(true);
		}

		currentCode += "R";

		checkCombination();
	}

	private void checkCombination() {
		if (currentCode.Length > code.Length) {
			// Keeps only the newest code.Length clicks, so a ten-letter buffer drops its oldest
			// letter and can still match.
			currentCode = currentCode.Substring(currentCode.Length - code.Length);
		}

		if (patchActivated.activeSelf) {
			if (currentCode == code) {
				controller.enabled = true;
			}
		}
	}
}

/*
 * Shows meatFrames one per delay_Seconds on start, hiding the previous frame. It deactivates this
 * object in the Update after the loop ends, and the last frame remains active.
 */
using UnityEngine;
using System.Collections;

public class meatAnimationController : MonoBehaviour {
	public GameObject[] meatFrames;
	public float delay_Seconds;

	private bool endedAnimation;

	// Use this for initialization
	void Start () {
		StartCoroutine("ShowAnimation");
		endedAnimation = false;
	}

	void Update() {
		if (endedAnimation) {
			StopCoroutine("ShowAnimation");
			gameObject.SetActive(false);
		}
	}

	private IEnumerator ShowAnimation() {
		for(int i = 0; i < meatFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			meatFrames[i].SetActive(true);
			
			if (i > 0) {
				meatFrames[i - 1].SetActive(false);
			}
		}

		endedAnimation = true;
	}
}

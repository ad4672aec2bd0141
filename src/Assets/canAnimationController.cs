/*
 * Plays canFrames once on start, one per delay_Seconds, hiding the previous frame. After the last
 * frame it deactivates its own object through the showed flag that Update checks.
 */
using UnityEngine;
using System.Collections;

public class canAnimationController : MonoBehaviour {
	public GameObject[] canFrames;
	public float delay_Seconds;
	
	private bool showed;

	// Use this for initialization
	void Start () {
		StartCoroutine("ShowCanAnimation");
		showed = false;
	}

	void Update() {
		if (showed) {
			StopCoroutine("ShowCanAnimation");
			showed = false;
			this.gameObject.SetActive(false);			
		}
	}
	
	private IEnumerator ShowCanAnimation() {
		for(int i = 0; i < canFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			canFrames[i].SetActive(true);
			
			if (i > 0) {
				canFrames[i - 1].SetActive(false);
			}
		}

		showed = true;
	}
}

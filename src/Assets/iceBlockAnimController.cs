/*
 * Waits startDelay_Seconds, then shows iceBlockFrames one per delay_Seconds, hiding the previous
 * frame. When done, Update deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class iceBlockAnimController : MonoBehaviour {
	public GameObject[] iceBlockFrames;
	public float delay_Seconds;
	public float startDelay_Seconds;
	
	private bool endedAnimation;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("ShowIceBlockAnimation");
		endedAnimation = false;
	}

	void Update() {
		if (endedAnimation) {
			StopCoroutine("ShowIceBlockAnimation");
			gameObject.SetActive(false);
		}
	}

	private IEnumerator ShowIceBlockAnimation() {
		// The last frame appears after startDelay_Seconds plus Length times delay_Seconds; for
		// example, 1 + 5 × 0.2 = 2 s.
		yield return new WaitForSeconds(startDelay_Seconds);

		for(int i = 0; i < iceBlockFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			iceBlockFrames[i].SetActive(true);
			
			if (i > 0) {
				iceBlockFrames[i - 1].SetActive(false);
			}
		}

		endedAnimation = true;
	}
}

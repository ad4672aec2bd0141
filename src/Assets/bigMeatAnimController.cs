/*
 * Shows bigMeatFrames once on start, one per delay_Seconds, hiding the previous frame; the last
 * frame stays shown.
 */
using UnityEngine;
using System.Collections;

public class bigMeatAnimController : MonoBehaviour {
	public GameObject[] bigMeatFrames;
	public float delay_Seconds;
	public GameObject shutterAnimation;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("ShowBigMeatAnimation");
	}

	void Update() {

	}
	
	private IEnumerator ShowBigMeatAnimation() {
		for(int i = 0; i < bigMeatFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			bigMeatFrames[i].SetActive(true);
			
			if (i > 0) {
				bigMeatFrames[i - 1].SetActive(false);
			}

			// The shutter starts when the fourth frame appears, so it needs at least four frames.
			if (i == 3) {
				shutterAnimation.SetActive(true);
			}
		}
	}
}

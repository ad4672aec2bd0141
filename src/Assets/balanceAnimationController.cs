/*
 * Plays balanceFrames once on start, one frame per delay_Seconds, hiding the previous frame; the
 * last frame stays shown. Afterwards it activates canCollider and sets a flag that Update reads to
 * deactivate this object.
 */
using UnityEngine;
using System.Collections;

public class balanceAnimationController : MonoBehaviour {
	public GameObject[] balanceFrames;
	public float delay_Seconds;
	public GameObject canCollider;
	
	private bool endedAnimation;

	// Use this for initialization
	void Start () {
		StartCoroutine("ShowAnimation");
		endedAnimation = false;
	}

	void Update() {
		if (endedAnimation) {
			StopCoroutine("ShowAnimation");
			endedAnimation = false;
			gameObject.SetActive(false);
		}
	}

	private IEnumerator ShowAnimation() {
		for(int i = 0; i < balanceFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			balanceFrames[i].SetActive(true);
			
			if (i > 0) {
				balanceFrames[i - 1].SetActive(false);
			}
		}

		canCollider.SetActive(true);

		endedAnimation = true;
	}
}

/*
 * Plays squeaking while stepping through exitDoorFrames once on start. At the last frame it shows
 * nivelExitDoor and goToNextLevel, then stops the sound and deactivates this object from Update.
 */
using UnityEngine;
using System.Collections;

public class exitDoorAnimController : MonoBehaviour {
	public GameObject[] exitDoorFrames;
	public GameObject nivelExitDoor;
	public GameObject goToNextLevel;
	public float delay_Seconds;
	
	private bool endedAnimation;
	public AudioSource squeaking;

	// Use this for initialization
	void Start () {
		StartCoroutine("ShowExitDoorAnimation");
		endedAnimation = false;
	}
	
	void Update () {
		if (endedAnimation) {
			StopCoroutine("ShowIceBlockAnimation");
			endedAnimation = false;
			gameObject.SetActive(false);
		}
	}
	
	private IEnumerator ShowExitDoorAnimation() {
		squeaking.Play();

		for(int i = 0; i < exitDoorFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			exitDoorFrames[i].SetActive(true);
			
			if (i > 0) {
				exitDoorFrames[i - 1].SetActive(false);
			}

			// The final frame is shown and hidden in the same step, so nivelExitDoor takes its
			// place.
			if (i == exitDoorFrames.Length - 1) {
				exitDoorFrames[i].SetActive(false);
				nivelExitDoor.SetActive(true);
				goToNextLevel.SetActive(true);
			}
		}

		squeaking.Stop();

		endedAnimation = true;
	}
}

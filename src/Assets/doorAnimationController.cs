/*
 * Plays doorFrames once on start, one per delay_Seconds. It then sets the Level4Controller door
 * flag and activates the door patch and the zombie animation.
 */
using UnityEngine;
using System.Collections;

public class doorAnimationController : MonoBehaviour {
	public GameObject[] doorFrames;
	public float delay_Seconds;
	public Level4Controller controller;
	public GameObject zombieAnimation;
	public GameObject nivelPatchDoor;

	// Use this for initialization
	void Start () {
		StartCoroutine("ShowDoorAnimation");
	}

	void Update() {
	}
	
	private IEnumerator ShowDoorAnimation() {
		for(int i = 0; i < doorFrames.Length; i++) {
			yield return new WaitForSeconds(delay_Seconds);
			doorFrames[i].SetActive(true);
			
			if (i > 0) {
				doorFrames[i - 1].SetActive(false);
			}
		}

		// ZoomObjBackDoor reads this flag to open the door zoom without the key.
		controller.setDoorFrozen();
		nivelPatchDoor.SetActive(true);
		zombieAnimation.SetActive(true);
	}
}

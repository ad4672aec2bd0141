/*
 * Shows the frames one at a time, delay_Seconds apart, each replacing the previous one. After the
 * last frame it hides itself, and it plays again when the object is reactivated.
 */
using UnityEngine;
using System.Collections;

public class shortAnimController : MonoBehaviour {

	public GameObject[] shortMeatFrames;
	public float delay_Seconds;
	bool executed;

	private void Start () {
		StartCoroutine ("ShowShortMeatAnimation");
		executed = false;
	}
	
	private void Update () {
		if (executed) {
			executed = false;
			StartCoroutine ("ShowShortMeatAnimation");
		}
	}

	private IEnumerator ShowShortMeatAnimation(){
		for (int i = 0; i < shortMeatFrames.Length; i++) {
			yield return new WaitForSeconds (delay_Seconds);
			shortMeatFrames [i].SetActive (true);
			if (i > 0)
				shortMeatFrames [i - 1].SetActive (false);
			if (i == shortMeatFrames.Length - 1){
				shortMeatFrames [i].SetActive (false);
				gameObject.SetActive (false);
			}
		}
		// Deactivating the object stops the coroutine, but the rest of this pass still runs and
		// sets executed. Because Start runs only once, Update uses this flag to restart the
		// animation on reactivation.
		executed = true;
	}
}

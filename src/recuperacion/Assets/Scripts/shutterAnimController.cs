/*
 * Plays the air sound and shows shutterFrames in turn, delay_Seconds apart. After the last frame
 * it hides that frame, shows the opened shutter patch and deactivates this object.
 */
using UnityEngine;
using System.Collections;

public class shutterAnimController : MonoBehaviour {

	public GameObject[] shutterFrames;
	public GameObject patchShutterOpened;
	public float delay_Seconds;

	public AudioSource airSound;

	/// <summary>
	/// Start runs only once per object, so enabling it again does not replay the animation.
	/// </summary>
	private void Start () {
		StartCoroutine ("ShowShuttertAnimation");
	}
	
	private void Update () {
	
	}

	private IEnumerator ShowShuttertAnimation(){
		airSound.Play ();
		for (int i = 0; i < shutterFrames.Length; i++) {
			yield return new WaitForSeconds (delay_Seconds);
			shutterFrames [i].SetActive (true);
			if (i > 0)
				shutterFrames [i - 1].SetActive (false);
			if (i == shutterFrames.Length - 1){
				shutterFrames [i].SetActive (false);
				patchShutterOpened.SetActive (true);
				gameObject.SetActive (false);
			}
		}
	}
}

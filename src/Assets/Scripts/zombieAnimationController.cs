/*
 * On first start it plays a scream and steps through zombieFrames delay_Seconds apart, each frame
 * replacing the previous one. It then hides the door's last frame, shows the final background and
 * the back button, and Update deactivates this object on the next frame.
 */
using UnityEngine;
using System.Collections;

public class zombieAnimationController : MonoBehaviour {

	
	public GameObject[] zombieFrames;
	public float delay_Seconds;
	public GameObject backButton;
	public GameObject lastFrameDoorAnimation;
	public GameObject finalDoorBackGround;
	public AudioSource screamer;
	
	bool showed;

	private void Start () {
		showed = false;
		StartCoroutine ("ShowDoorAnimation");
	}
	
	private void Update () {
		if(showed == true){
		   gameObject.SetActive(false);
		}
	}

	private IEnumerator ShowDoorAnimation(){
		screamer.Play ();
		// The total run takes zombieFrames.Length times delay_Seconds; for example, 10 frames at
		// 0.1 s take one second.
		for (int i = 0; i < zombieFrames.Length; i++) {
			yield return new WaitForSeconds (delay_Seconds);
			zombieFrames [i].SetActive (true);
			if (i > 0)
				zombieFrames [i - 1].SetActive (false);
			if (i == zombieFrames.Length - 1){
				zombieFrames [i].SetActive (false);
			}
		}
		// The three SetActive calls below run in this same pass, before Update sees showed and
		// deactivates the object.
		showed = true;
		lastFrameDoorAnimation.SetActive(false);
		finalDoorBackGround.SetActive (true);
		backButton.SetActive (true);
	}
}

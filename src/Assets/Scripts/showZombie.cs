/*
 * A click shows patchZombie and plays the audio, and a coroutine hides the patch after
 * delay_Seconds.
 */
using UnityEngine;
using System.Collections;

public class showZombie : MonoBehaviour {

	public GameObject patchZombie;
	public float delay_Seconds;
	bool showed;
	public AudioSource audio;

	private void Start () {
		showed = false;
	}
	
	private void Update () {
		if(showed)
		   StopCoroutine("ShowZombie");
	}

	/// <summary>
	/// Clicking during the delay starts a second coroutine, so the patch hides delay_Seconds after
	/// the earlier click.
	/// </summary>
	void OnMouseDown(){
		patchZombie.SetActive (true);
		showed = false;
		audio.Play ();
		StartCoroutine ("ShowZombie");
	}

	private IEnumerator ShowZombie(){
		yield return new WaitForSeconds (delay_Seconds);
		patchZombie.SetActive (false);
		showed = true;
	}
}

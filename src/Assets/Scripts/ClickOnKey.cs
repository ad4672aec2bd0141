/*
 * Keypad key that swaps to its pressed look and plays a sound when pressed, then on release
 * restores its normal look and sends its index to codeController.
 */
using UnityEngine;

public class ClickOnKey : MonoBehaviour {

	public CodeController codeController;
	public GameObject on;
	public GameObject off;
	public int index;
	public AudioSource audio;

	private void Start () {
	}
	
	private void Update () {
	}

	void OnMouseDown(){
		on.SetActive (true);
		off.SetActive (false);
		audio.Play ();
	}

	/// <summary>
	/// Unity calls this on release after a press on this collider, so the index is sent once per
	/// completed click.
	/// </summary>
	void OnMouseUp(){
		on.SetActive (false);
		off.SetActive (true);
		codeController.pressKey (index);
	}

}

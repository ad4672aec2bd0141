/*
 * Typewriter key that swaps to its pressed look and plays a sound when pressed, then on release
 * restores its look and sends its index to typeMachineController.
 */
using UnityEngine;

public class KeyTypeMachineController : MonoBehaviour {

	public TypeMachineController typeMachineController;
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

	void OnMouseUp(){
		on.SetActive (false);
		off.SetActive (true);
		typeMachineController.pressKey (index);
	}

}

/*
 * After delay_Seconds, replaces CanEmpty with CanHidden. The back button's BoxCollider2D is turned
 * off in Start and only enabled again at that swap, so the back button cannot be clicked during
 * the delay.
 */
using UnityEngine;
using System.Collections;

public class hideCan : MonoBehaviour {
	public GameObject CanEmpty;
	public GameObject CanHidden;
	public float delay_Seconds;
	
	private bool showed;

	public GameObject backBoton;

	// Use this for initialization
	void Start () {
		showed = false;
		StartCoroutine("HideCan");
		backBoton.GetComponent<BoxCollider2D>().enabled = false;
	}

	void Update() {
		if (showed) {
			StopCoroutine("HideCan");
			showed = false;
		}
	}
	
	private IEnumerator HideCan() {
		yield return new WaitForSeconds(delay_Seconds);
		CanEmpty.SetActive(false);
		CanHidden.SetActive(true);
		showed = true;

		backBoton.GetComponent<BoxCollider2D>().enabled = true;
	}
}

/*
 * On every click it plays a sound. Only while kidController.getPos().x is between 0.03 and 0.24
 * inclusive does it also hide the gun and call the kid's stop and fade.
 */
using UnityEngine;

public class GunController : MonoBehaviour {

	public KidController kidController;
	public GameObject gun;
	public AudioSource audio;

	private void Start()
	{
		gun.SetActive (true);
	}

	private void Update()
	{
		
	}

	void OnMouseDown(){
		audio.Play ();
		if (kidController.getPos ().x >= 0.03f) {
			if (kidController.getPos().x <= 0.24f) {
				gun.SetActive (false);
				kidController.stop ();
				kidController.fade();
			}
		}
	}
}

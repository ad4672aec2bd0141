/*
 * A sound toggle with four sprites: an up and a down sprite for each of the active and silent
 * states. Start reads the current state from MusicManager and shows the matching up sprite. A
 * press shows the down sprite for that state. Release toggles sound through MusicManager and shows
 * the up sprite for the new state.
 */
using UnityEngine;

public class pressedSound : MonoBehaviour
{
	public GameObject soundActive_Up;
	public GameObject soundActive_Down;

	public GameObject soundSilent_Up;
	public GameObject soundSilent_Down;

	private bool stateSound;
	// Use this for initialization
	void Start ()
	{
		stateSound=MusicManager.instance.getStateSound ();
		if (stateSound) {
			soundActive_Up.SetActive(true);
			soundSilent_Up.SetActive(false);
		} else {
			soundSilent_Up.SetActive(true);
			soundActive_Up.SetActive(false);
		}
		soundActive_Down.SetActive (false);
		soundSilent_Down.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseDown()
	{
		if (stateSound) {
			soundActive_Down.SetActive (true);
			soundActive_Up.SetActive (false);
			soundSilent_Down.SetActive (false);
			soundSilent_Up.SetActive (false);
		} else {
			soundActive_Down.SetActive (false);
			soundActive_Up.SetActive (false);
			soundSilent_Down.SetActive (true);
			soundSilent_Up.SetActive (false);
		}
	}
	
	void OnMouseUp()
	{
		// The returned value is taken as the new state; it picks the sprite below and also decides
		// which down sprite the next press shows.
		stateSound=MusicManager.instance.OnOffSounds();
		if (stateSound) {
			soundActive_Down.SetActive (false);
			soundActive_Up.SetActive (true);
			soundSilent_Down.SetActive (false);
			soundSilent_Up.SetActive (false);
		} else {
			soundActive_Down.SetActive (false);
			soundActive_Up.SetActive (false);
			soundSilent_Down.SetActive (false);
			soundSilent_Up.SetActive (true);
		}
	}
}

using UnityEngine;

public class MusicManager : MonoBehaviour
{
	public static MusicManager instance;

	private bool stateSound = true;

	void Awake ()
	{
		instance = this;
	}

	public bool getStateSound ()
	{
		return stateSound;
	}

	// Every sound of the game follows the listener's volume.
	public bool OnOffSounds ()
	{
		stateSound = !stateSound;
		AudioListener.volume = stateSound ? 1 : 0;
		return stateSound;
	}
}

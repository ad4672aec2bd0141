using UnityEngine;

// On a room's camera: the back key goes to the main menu. The zooms disable it while they are open.
public class BackMenuPressed : MonoBehaviour
{
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (GameController.Scene_MainMenu);
		}
	}
}

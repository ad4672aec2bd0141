using UnityEngine;

public class pressedRestart : MonoBehaviour
{
	public GameObject restartOn;
	public GameObject restartOff;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseDown()
	{
		restartOff.SetActive (true);
		restartOn.SetActive (false);
	}
	
	void OnMouseUp()
	{
		restartOff.SetActive (false);
		restartOn.SetActive (true);
		// Saves progress as 1, resets other data, and records the main menu as the scene that Back
		// returns to.
		DataController.saveData (1);
		DataController.resetData ();
		DataController.saveSettingsCall (GameController.Scene_MainMenu);
	}
}

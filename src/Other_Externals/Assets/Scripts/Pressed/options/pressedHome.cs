using UnityEngine;

public class pressedHome : MonoBehaviour
{
	public GameObject homeOn;
	public GameObject homeOff;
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
		homeOff.SetActive (false);
		homeOn.SetActive (true);
	}
	
	/// <summary>
	/// Release restores the idle sprite and loads the main menu scene.
	/// </summary>
	void OnMouseUp()
	{
		homeOff.SetActive (true);
		homeOn.SetActive (false);
		Application.LoadLevel (GameController.Scene_MainMenu);
	}
}

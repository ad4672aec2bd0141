using UnityEngine;

public class pressedSelectLevel : MonoBehaviour
{
	public GameObject selectLevelOn;
	public GameObject selectLevelOff;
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
		selectLevelOff.SetActive (false);
		selectLevelOn.SetActive (true);
	}
	
	/// <summary>
	/// Release restores the idle sprite and opens the level select scene.
	/// </summary>
	void OnMouseUp()
	{
		selectLevelOff.SetActive (true);
		selectLevelOn.SetActive (false);
		Application.LoadLevel (GameController.Scene_SeletLevel);
	}
}

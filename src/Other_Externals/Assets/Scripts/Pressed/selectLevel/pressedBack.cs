using UnityEngine;

public class pressedBack : MonoBehaviour
{
	public GameObject backOn;
	public GameObject backOff;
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
		backOff.SetActive (false);
		backOn.SetActive (true);
	}
	
	void OnMouseUp()
	{
		backOff.SetActive (true);
		backOn.SetActive (false);
		// Returns to whichever scene last called saveSettingsCall, such as the one that opened
		// options.
		int option = DataController.loadSettingsCall ();
		Application.LoadLevel (option);
	}

}

using UnityEngine;

public class pressedPlay : MonoBehaviour {
	public GameObject playOn;
	public GameObject playOff;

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
		playOff.SetActive (false);
		playOn.SetActive (true);
	}
	
	void OnMouseUp()
	{
		playOff.SetActive (true);
		playOn.SetActive (false);
		// The saved progress value is used directly as the scene index to load.
		Application.LoadLevel (DataController.loadData());
	}
}

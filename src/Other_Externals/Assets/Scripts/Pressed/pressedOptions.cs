using UnityEngine;

public class pressedOptions : MonoBehaviour
{
	public int sceneNumber;
	public GameObject pressedOn;
	public GameObject pressedOff;

	private int Options=8;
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
		pressedOff.SetActive (true);
		pressedOn.SetActive (false);
	}
	void OnMouseUp()
	{
		pressedOff.SetActive(false);
		pressedOn.SetActive(true);
		// Options is scene index 8. sceneNumber is saved so that pressedBack can return to this
		// scene.
		Application.LoadLevel (Options);
		DataController.saveSettingsCall (sceneNumber);
	}

}

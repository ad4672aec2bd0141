using UnityEngine;

public class onClickNewGame : MonoBehaviour {
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// Opening the store listing is the only action, and no scene state changes.
	/// </summary>
	void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.veldeno.escapehorrorfour");
	}
}

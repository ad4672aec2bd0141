using UnityEngine;

public class pressedMoreGames : MonoBehaviour
{
	public GameObject moreGameslOn;
	public GameObject moreGamesOff;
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
		moreGamesOff.SetActive (false);
		moreGameslOn.SetActive (true);
	}
	
	/// <summary>
	/// The external page opens only on release. Pressing just switches the button to its pressed
	/// look.
	/// </summary>
	void OnMouseUp()
	{
		moreGamesOff.SetActive (true);
		moreGameslOn.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=veldeno79");
	}
}

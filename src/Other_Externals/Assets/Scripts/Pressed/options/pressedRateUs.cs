using UnityEngine;

public class pressedRateUs : MonoBehaviour
{
	public GameObject rateUsOn;
	public GameObject rateUsOff;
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
		rateUsOff.SetActive (false);
		rateUsOn.SetActive (true);
	}
	
	/// <summary>
	/// Release restores the idle sprite, then opens the store listing. Pressing only shows the
	/// pressed look.
	/// </summary>
	void OnMouseUp()
	{
		rateUsOff.SetActive (true);
		rateUsOn.SetActive (false);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.veldeno.escapehorrorthree");
	}
}

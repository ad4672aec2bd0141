/*
 * A button that swaps its on and off sprites while held. On release it reactivates the listed
 * objects, hides the help object and asks UnityAdsController to show a rewarded ad.
 */
using UnityEngine;

public class ClickOnYes : MonoBehaviour
{
	public GameObject[] collidersToActive;
	public GameObject help;

	public UnityAdsController adsController;

	public GameObject on;
	public GameObject off;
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
		on.SetActive (true);
		off.SetActive (false);
	}
	
	void OnMouseUp()
	{
		on.SetActive (false);
		off.SetActive (true);
		for(int x=0; x<collidersToActive.Length;x++)
		{
			collidersToActive[x].SetActive(true);
		}
		help.SetActive (false);

		adsController.ShowRewardedAd();
	}
}

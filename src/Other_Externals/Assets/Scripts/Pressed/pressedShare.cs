using UnityEngine;

public class pressedShare : MonoBehaviour {
	public GameObject shareOn;
	public GameObject shareOff;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Pressing shows shareOff and release shows shareOn. Nothing else happens.
	/// </summary>
	void OnMouseDown()
	{
		shareOff.SetActive (true);
		shareOn.SetActive (false);
	}
	
	void OnMouseUp()
	{
		shareOff.SetActive (false);
		shareOn.SetActive (true);
	}
}

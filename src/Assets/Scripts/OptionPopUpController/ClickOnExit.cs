using UnityEngine;

public class ClickOnExit : MonoBehaviour
{
	public GameObject[] collidersToActive;
	public GameObject help;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// A tap re-activates every collidersToActive object, then hides help.
	/// </summary>
	void OnMouseDown()
	{
		for(int x=0; x<collidersToActive.Length;x++)
		{
			collidersToActive[x].SetActive(true);
		}
		help.SetActive (false);
	}
}

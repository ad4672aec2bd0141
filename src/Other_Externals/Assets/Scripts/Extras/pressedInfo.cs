/*
 * An info button that shows its pressed sprite while held. On release it restores the sprite,
 * disables the BoxCollider2D on one set of objects, enables it on another, and shows the info
 * popup.
 */
using UnityEngine;

public class pressedInfo : MonoBehaviour
{
	public GameObject infoOn;
	public GameObject infoOff;

	public GameObject[] collidersToDisactivate;
	public GameObject[] colliderToActivate;

	public GameObject infoPouUp;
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
		infoOff.SetActive (true);
		infoOn.SetActive (false);
	}

	void OnMouseUp()
	{
		infoOff.SetActive (false);
		infoOn.SetActive (true);

		for(int x=0; x<collidersToDisactivate.Length; x++)
		{
			// Each listed object must carry a BoxCollider2D, or this access throws.
			collidersToDisactivate[x].GetComponent<BoxCollider2D>().enabled=false;
		}
		for(int y=0; y<colliderToActivate.Length; y++)
		{
			colliderToActivate[y].GetComponent<BoxCollider2D>().enabled=true;
		}

		infoPouUp.SetActive (true);
	}
}

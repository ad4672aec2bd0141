/*
 * Closes an info popup on click. It disables the BoxCollider2D on each object in the first list,
 * enables it on each object in the second, then hides the popup.
 */
using UnityEngine;

public class closeInfoPopUp : MonoBehaviour
{
	public GameObject infoPopup;
	public GameObject[] collidersToDisactivate;
	public GameObject[] colliderToActivate;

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
		for(int x=0; x<collidersToDisactivate.Length; x++)
		{
			collidersToDisactivate[x].GetComponent<BoxCollider2D>().enabled=false;
		}
		for(int y=0; y<colliderToActivate.Length; y++)
		{
			colliderToActivate[y].GetComponent<BoxCollider2D>().enabled=true;
		}
		infoPopup.SetActive(false);
	}
}

using UnityEngine;

public class LevelSelected : MonoBehaviour
{
	public int Level;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnMouseUpAsButton()
	{
		// Loads only levels up to the saved progress, using Level directly as the scene index.
		if (DataController.loadData () >= Level) {
			Application.LoadLevel (Level);
		}
	}
}

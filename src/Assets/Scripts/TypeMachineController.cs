/*
 * Unlocks a patch when the most recent key presses spell the code. Key index i is appended as the
 * digit i+1.
 */
using UnityEngine;

public class TypeMachineController : MonoBehaviour
{
	public GameObject patchToActive;
	public BoxCollider2D colliderToRemove;

	private string code = "123456";
	private string currentCode = string.Empty;
	// Use this for initialization
	void Start ()
	{

	}

	void OnEnable()
	{
		currentCode = string.Empty;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	public void pressKey(int index)
	{
		currentCode = currentCode + (index + 1);
		if (currentCode.Length > code.Length) {
			// Only the newest six characters are kept. For example, indexes 8,0,1,2,3,4,5 give
			// "9123456", which is trimmed to "123456" and matches.
			currentCode = currentCode.Substring(currentCode.Length - code.Length);
		}
		if (code.Equals (currentCode)) {
			colliderToRemove.enabled = false;
			patchToActive.SetActive(true);
		}
	}
}

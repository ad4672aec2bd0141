/*
 * Builds a rolling string of pressed digits and enables controllerToActive once the latest digits
 * equal the stored code.
 */
using UnityEngine;

public class CodeController : MonoBehaviour {

	public PatchesAndColliders controllerToActive;
	private string code = "264351";
	private string currentCode = string.Empty;

	private void Start()
	{
	}

	void OnEnable ()
	{
		currentCode = string.Empty;
	}

	private void Update()
	{

	}

	public void pressKey(int index){
		// The index is shifted by one, so index 0 appends "1" and index 3 appends "4".
		currentCode = currentCode + (index + 1);
		if (currentCode.Length > code.Length) {
			// Only the last code.Length digits are kept, so a wrong start needs no reset; with six
			// digits, a seventh press drops the oldest.
			currentCode = currentCode.Substring(currentCode.Length - code.Length);
		}
		if (code == currentCode) {
			controllerToActive.enabled = true;
		}
	}
}

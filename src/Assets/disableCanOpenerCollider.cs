using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it changes nothing at runtime.
/// </summary>
public class disableCanOpenerCollider : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}

	void Update () {
	
	}
}

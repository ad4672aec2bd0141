/*
 * Activates nivelDishesPatchObj when this object's Start runs.
 */
using UnityEngine;

public class nivelDishesPatch : MonoBehaviour {
	public GameObject nivelDishesPatchObj;
	
	void Start() {
		nivelDishesPatchObj.SetActive(true);
	}

	void Update() {

	}
}

/*
 * Each time the component is enabled, it shows every object in patchesToActive, hides every object
 * in patchesToRemove and disables every collider in collidersToRemove; an empty array is skipped.
 */
using UnityEngine;

public class ColorsController : MonoBehaviour {

	public GameObject[] patchesToActive;
	public GameObject[] patchesToRemove;
	public BoxCollider2D[] collidersToRemove;
	
	private void Start()
	{
	}

	void OnEnable ()
	{
		for(int i = 0; i < patchesToActive.Length; i++){
			patchesToActive[i].SetActive(true);
		}
		for(int i = 0; i < patchesToRemove.Length; i++){
			patchesToRemove[i].SetActive(false);
		}
		for(int i = 0; i < collidersToRemove.Length; i++){
			collidersToRemove[i].enabled = false;
		}
	}

	private void Update()
	{
		
	}
}

using UnityEngine;

/// <summary>
/// While item is active, this hides patchesToRemove every frame. patchToActive is shown only when
/// the component is enabled.
/// </summary>
public class MainController : MonoBehaviour
{
	public GameObject item;
	public GameObject patchToActive;
	public GameObject[] patchesToRemove;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnEnable()
	{
		if (item.activeSelf) {
			patchToActive.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (item.activeSelf) {
			for(int x=0; x<patchesToRemove.Length;x++)
			{
				patchesToRemove[x].SetActive(false);
			}
		}
	}
}

/*
 * Moves an item toward a target at 8 units per second. Without goBack it stops there; with goBack
 * it returns to its start and is reselected. While the move runs, the listed colliders are
 * disabled and their earlier states saved. end() restores those states and disables this
 * component, and it can also be called before the move finishes.
 */
using UnityEngine;

public class UseItem : MonoBehaviour
{
	public GameObject item;
	public GameObject itemFinal;
	public bool goBack;
	public AudioSource audio;
	public BoxCollider2D[] collidersToRemoveTemp;

	private Vector3 initPos;
	private Vector3 finalPos;
	private bool enable;
	private float time;

	private bool[] initCollidersValues;
	// Use this for initialization
	void Start ()
	{
		

	}

	void OnEnable()
	{
		initPos = item.transform.position;
		finalPos = itemFinal.transform.position;
		initCollidersValues = new bool[collidersToRemoveTemp.Length];
		time = Time.time;
		enable = true;
		audio.Play ();
		for(int x=0; x<collidersToRemoveTemp.Length; x++)
		{
			initCollidersValues[x] = collidersToRemoveTemp[x].enabled;
			collidersToRemoveTemp[x].enabled = false;
		}
		item.GetComponent<ClickOnItem> ().select (false);
	}

	// Update is called once per frame
	void Update ()
	{
		if (enable) {
			float tempo = 8.0f;
			float dist = tempo * Time.deltaTime;
			item.transform.position = Vector3.MoveTowards (item.transform.position, finalPos, dist);
			// MoveTowards lands exactly on the target once the remaining distance fits in one
			// step, so this equality test does fire.
			if (item.transform.position == itemFinal.transform.position) {
				if (goBack) {
					finalPos = initPos;
				} else {
					end();
				}
			}
			// With goBack, the trip ends when the item is back at initPos; the item is reselected
			// before end() runs.
			if (goBack && item.transform.position == initPos) {
				item.GetComponent<ClickOnItem>().select(true);
				end ();
			}
		}
	}

	public void end()
	{
		for (int x = 0; x < collidersToRemoveTemp.Length; x++) {
			collidersToRemoveTemp [x].enabled = initCollidersValues [x];
		}
		item.GetComponent<UseItem> ().enabled = false;
		enable = false;
	}
}

/*
 * Applies a set of scene changes after a trigger and a delay. The changes switch patches and
 * colliders on or off, play or stop sounds, and retire items. The trigger is enabling the
 * component (onStart), a click (onClick), or a release more than dragPixels from the press
 * (onDrag). Each trigger stamps the time and checks that every itemsRequired object is selected.
 * Update then enables those items' UseItem once and, after timeDelay, calls doIt, which applies
 * the changes only if that check passed.
 */
using UnityEngine;

public class PatchesAndColliders : MonoBehaviour
{
	public bool onDrag;
	public int dragPixels;

	public bool onStart;
	public float timeDelay;

	public bool onClick=true;
	public GameObject[] patchesToActive;
	public GameObject[] patchesToRemove;

	public BoxCollider2D[] collidersToActive;
	public BoxCollider2D[] collidersToRemove;
	
	public GameObject[] itemsToActive;
	public GameObject[] itemsRequired;
	public GameObject[] itemsToRemove;


	public AudioSource[] audios;
	public AudioSource[] audiosToStop;
	/// <summary>
	/// This is the component's own armed flag; Update does nothing until a trigger sets it.
	/// </summary>
	private bool enabled;
	private float initTime;
	private bool useItem=true;
	private bool useItemScript=true;
	private Vector2 initTouchPos = new Vector2 (0, 0);
	private Vector2 finalTouchPos = new Vector2 (0, 0);

	private bool hasClicked;
	// Use this for initialization
	void Start ()
	{

	}

	void OnEnable()
	{
		if (onStart) {
			enabled = true;
			initTime = Time.time;
			useItem = true;
			useItemScript = true;
			for (int x = 0; x < itemsRequired.Length; x++) {
				// If itemsRequired is empty, useItem stays true, so the changes run with no item
				// needed.
				useItem = useItem && itemsRequired [x].GetComponent<ClickOnItem> ().selected;
			}
		}
		hasClicked = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (enabled) {
			if (useItem && useItemScript) {
				for(int x=0; x<itemsRequired.Length; x++)
				{
				itemsRequired[x].GetComponent<UseItem>().enabled=true;
			}
				// Clearing this flag means UseItem is enabled once per trigger, not on every
				// frame.
				useItemScript=false;
		}

			if (Time.time - initTime >= timeDelay) {
				enabled = false;
				doIt ();
				useItem=false;
			}
		}
	}

	void drag()
	{
		if(onDrag)
		{
			float dis = Mathf.Sqrt (Mathf.Pow (finalTouchPos.x-initTouchPos.x,2) + Mathf.Pow(finalTouchPos.y-initTouchPos.y,2));
			// For example, a 60-pixel release with dragPixels at 50 arms the component; onDrag is
			// then cleared, so the drag fires only once.
			if(dis>dragPixels)
			{
				initTime = Time.time;
				enabled = true;
				useItem = true;
				useItemScript = true;
				for (int x = 0; x < itemsRequired.Length; x++) 
				{
					useItem = useItem && itemsRequired [x].GetComponent<ClickOnItem> ().selected;
				}
				onDrag=false;
			}
		}
	}

	void OnMouseDown()
	{
		if (onClick && !onDrag) {
			// hasClicked is set only by a click made while all the required items are selected. A
			// failed attempt can be retried, but a successful click cannot repeat until OnEnable
			// clears the flag.
			if(!hasClicked)
			{
			initTime = Time.time;
			enabled = true;
			useItem = true;
			useItemScript = true;
			for (int x = 0; x < itemsRequired.Length; x++) {
				useItem = useItem && itemsRequired [x].GetComponent<ClickOnItem> ().selected;
			}
			if(useItem)
			{
				hasClicked=true;
			}
			}
		}
		if(onDrag)
		{
			initTouchPos=new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
	}
	
	void OnMouseUp()
	{
		if (onDrag) {
			finalTouchPos=new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			drag();
		}
	}

	private void doIt()
	{
		if (useItem) {
			for (int x = 0; x < patchesToActive.Length; x++) {
				patchesToActive [x].SetActive (true);
			}
			for (int x = 0; x < collidersToActive.Length; x++) {
				collidersToActive [x].enabled = true;
			}
			for (int x = 0; x < collidersToRemove.Length; x++) {
				collidersToRemove [x].enabled = false;
			}
			for (int x = 0; x < itemsToActive.Length; x++) {
				itemsToActive [x].SetActive (true);
			}
			for (int x = 0; x < itemsToRemove.Length; x++) 
			{
				// A running UseItem is ended first so that it restores its saved collider states
				// before the item is deactivated.
				if(itemsToRemove[x].GetComponent<UseItem>()!=null &&
				   itemsToRemove[x].GetComponent<UseItem>().enabled)
				{
					itemsToRemove[x].GetComponent<UseItem>().end();
				}
				itemsToRemove [x].SetActive (false);
			}
			
			for (int x = 0; x < audios.Length; x++) {
				audios [x].Play ();
			}
			for (int x = 0; x < audiosToStop.Length; x++) {
				audiosToStop [x].Stop ();
			}
			for (int x = 0; x < patchesToRemove.Length; x++) {
				patchesToRemove [x].SetActive (false);
			}
		}
	}
}

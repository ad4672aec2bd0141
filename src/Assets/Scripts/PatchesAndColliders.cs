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
			for (int y = 0; y < collidersToActive.Length; y++) {
				collidersToActive [y].enabled = true;
			}
			for (int z = 0; z < collidersToRemove.Length; z++) {
				collidersToRemove [z].enabled = false;
			}
			for (int ad = 0; ad < itemsToActive.Length; ad++) {
				itemsToActive [ad].SetActive (true);
			}
			for (int @as = 0; @as < itemsToRemove.Length; @as++) 
			{
				if(itemsToRemove[@as].GetComponent<UseItem>()!=null &&
				   itemsToRemove[@as].GetComponent<UseItem>().enabled)
				{
					itemsToRemove[@as].GetComponent<UseItem>().end();
				}
				itemsToRemove [@as].SetActive (false);
			}
			
			for (int by = 0; by < audios.Length; by++) {
				audios [by].Play ();
			}
			for (int @do = 0; @do < audiosToStop.Length; @do++) {
				audiosToStop [@do].Stop ();
			}
			for (int fb = 0; fb < patchesToRemove.Length; fb++) {
				patchesToRemove [fb].SetActive (false);
			}
		}
	}
}

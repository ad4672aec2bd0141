/*
 * Lets the player wipe a mirror away by dragging a selected item across it. While the drag lasts,
 * the item follows the pointer, the listed colliders are disabled, and each move of more than 50
 * screen pixels lowers the mirror's alpha by 0.05. When alpha reaches zero the drag ends, the
 * colliders are re-enabled and a PatchesAndColliders component is enabled. Releasing the pointer
 * restores the colliders, reselects the item and puts it back on its start marker.
 */
using UnityEngine;

public class MirrorController : MonoBehaviour
{
	public GameObject itemRequired;
	public GameObject itemInitPos;
	public GameObject mirror;
	public PatchesAndColliders scriptToActive;

	public BoxCollider2D[] collidersToRemoveTemp;

	private bool onDrag;
	private Vector3 initTouchPos = new Vector3(0,0,0);
	private Vector3 finalTouchPos = new Vector3(0,0,0);

	private float transparencia=1.0f;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnEnable()
	{
		transparencia = 1.0f;
		mirror.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
		onDrag = false;
	}
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseDown()
	{
		// A drag starts only when the required item is selected; onDrag is not cleared on release,
		// so it can stay true from an earlier press.
		if (itemRequired.GetComponent<ClickOnItem> ().selected) {
			onDrag = true;
		}

		if (onDrag) {
			initTouchPos = Input.mousePosition;
			for(int x=0; x<collidersToRemoveTemp.Length; x++)
			{
				collidersToRemoveTemp[x].enabled = false;
			}
		}
	}

	void OnMouseDrag()
	{
		if (onDrag) {
			finalTouchPos = Input.mousePosition;
			drag ();
			if (transparencia == 0) {
				onDrag = false;		
				for(int x=0; x<collidersToRemoveTemp.Length; x++)
				{
					collidersToRemoveTemp[x].enabled = true;
				}
				scriptToActive.enabled = true;
			}
		}
	}

	void OnMouseUp()
	{
		if (onDrag) {
			for (int x = 0; x < collidersToRemoveTemp.Length; x++) {
				collidersToRemoveTemp [x].enabled = true;
			}
			itemRequired.GetComponent<ClickOnItem>().select(true);
			itemRequired.transform.position = itemInitPos.transform.position;
		}
	}


	void drag()
	{
		if (onDrag) {
			itemRequired.GetComponent<ClickOnItem>().select(false);
			itemRequired.transform.position = Camera.main.ScreenToWorldPoint(finalTouchPos);
			// Input.mousePosition has z 0, so the converted point takes the camera's depth; z is
			// then set to 0.
			itemRequired.transform.position = new Vector3 (itemRequired.transform.position.x, itemRequired.transform.position.y, 0);

			float dis = Mathf.Sqrt (Mathf.Pow (finalTouchPos.x-initTouchPos.x,2) + Mathf.Pow(finalTouchPos.y-initTouchPos.y,2));

			// Distance is measured from the point of the last fade step, so alpha drops once per
			// more than 50 pixels travelled, and twenty such steps reach zero.
			if (dis > 50) {
				initTouchPos = finalTouchPos;
				transparencia =transparencia - 0.05f;
				if(transparencia<0)
				{
					transparencia=0;
				}
				mirror.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
			}
		}
	}

}

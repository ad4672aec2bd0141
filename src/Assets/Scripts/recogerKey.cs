/*
 * Picks up a key. A click shows or hides itemPatch according to itemPatchHidden. If the stored key
 * is still inactive, the click also shows it, plays a sound, locks the back button's collider and
 * starts sliding the key to (final_pos_x, final_pos_y). On arrival the key collider replaces the
 * origin collider, the back button works again and HideCan is shown.
 */
using UnityEngine;

public class recogerKey : MonoBehaviour {

	public GameObject itemKeyStored;

	public GameObject itemPatch;
	public GameObject originCollider;
	public GameObject itemKeyCollider;
	public GameObject HideCan;

	public bool itemPatchHidden;

	public float final_pos_x;
	public float final_pos_y;
	public float velocidad;
	private Vector3 posicionFinal;	
	private Vector3 posicionInicial;

	public GameObject backBoton;

	public AudioSource itemSound;
	private bool empiezaMovimiento;
	private bool terminaMovimiento;

	private void Start(){
		posicionInicial.x = itemKeyStored.transform.localPosition.x;
		posicionInicial.y = itemKeyStored.transform.localPosition.y;
		posicionInicial.z = itemKeyStored.transform.localPosition.z;
		posicionFinal.x = final_pos_x;
		posicionFinal.y = final_pos_y;
		// The target keeps the key's own depth, so only x and y change during the slide.
		posicionFinal.z = itemKeyStored.transform.localPosition.z;
	}
	
	private void Update(){
		if (empiezaMovimiento && !terminaMovimiento)
			movimiento ();
	}

	/// <summary>
	/// The patch toggle runs on every click, but the pickup itself runs only while itemKeyStored is
	/// inactive.
	/// </summary>
	private void OnMouseDown(){
		if (itemPatchHidden) {
			if(!itemPatch.activeSelf)
				itemPatch.SetActive (true);
		} else {
			if(itemPatch.activeSelf)
				itemPatch.SetActive (false);
		}
		if(!itemKeyStored.activeSelf){
			itemKeyStored.SetActive (true);
			empiezaMovimiento = true;
			backBoton.GetComponent < BoxCollider2D > ().enabled = false;
			itemSound.Play ();
		}
	}

	private void movimiento(){
		// The step is distance per frame scaled by frame time; for example, velocidad 2 at 50 fps
		// moves 0.04 units per frame.
		float step = velocidad * Time.deltaTime;
		itemKeyStored.transform.localPosition = Vector3.MoveTowards (itemKeyStored.transform.localPosition, posicionFinal, step);
		// MoveTowards lands exactly on the target once the remaining distance fits within one
		// step, so exact equality on x marks arrival. A key that already starts at final_pos_x
		// finishes on the first frame.
		if (itemKeyStored.transform.localPosition.x == final_pos_x) {
			terminaMovimiento = true;
			itemKeyCollider.SetActive (true);
			originCollider.SetActive (false);
			backBoton.GetComponent < BoxCollider2D > ().enabled = true;
			HideCan.SetActive (true);
		}
	}
}

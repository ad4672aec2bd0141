/*
 * Uses the door key with no click. Start simulates the click, so if only itemKeyActive is visible
 * the key slides to (final_pos_x, final_pos_y) with the back button locked. On arrival it starts
 * doorAnimation, hides the key, unlocks the back button and hides the buttons object.
 */
using UnityEngine;

public class useKey : MonoBehaviour {

	public GameObject itemKeyInactive;
	public GameObject itemKeyActive;
	public GameObject doorAnimation;
	public GameObject backBoton;
	public GameObject buttons;

	public float final_pos_x;
	public float final_pos_y;
	public float velocidad;
	
	public AudioSource itemSound;
	private Vector3 posicionFinal;
	private Vector3 posicionInicial;
	private bool empiezaMovimiento;
	private bool terminaMovimiento;

	private void Start(){
		posicionInicial.x = itemKeyInactive.transform.localPosition.x;
		posicionInicial.y = itemKeyInactive.transform.localPosition.y;
		posicionInicial.z = itemKeyInactive.transform.localPosition.z;

		posicionFinal.x = final_pos_x;
		posicionFinal.y = final_pos_y;
		// The target depth comes from itemKeyActive, so the moving key ends at that object's z.
		posicionFinal.z = itemKeyActive.transform.localPosition.z;

		// Start runs only once per object, so the key move begins at most once, on the first frame
		// this component runs.
		mouseDownSimulated ();
	}
	
	private void Update(){
		if (empiezaMovimiento && !terminaMovimiento) 
			movimiento ();
	}
	
	private void movimiento(){
		float step = velocidad * Time.deltaTime;
		itemKeyInactive.transform.localPosition = Vector3.MoveTowards (itemKeyInactive.transform.localPosition, posicionFinal, step);
		// MoveTowards snaps onto the target within one step, so exact x equality marks arrival.
		if (itemKeyInactive.transform.localPosition.x == final_pos_x) {
			terminaMovimiento = true;
			doorAnimation.SetActive(true);
			itemKeyInactive.SetActive(false);
			backBoton.GetComponent < BoxCollider2D > ().enabled = true;
			buttons.SetActive (false);
		}
	}
	
	/// <summary>
	/// This uses the same activation test as the click handlers in the other use scripts. If the
	/// objects are not in that state at Start, nothing moves.
	/// </summary>
	private void mouseDownSimulated() {
		if(itemKeyActive.activeSelf && !itemKeyInactive.activeSelf){
			itemKeyInactive.SetActive(true);
			itemKeyActive.SetActive(false);
			empiezaMovimiento = true;
			backBoton.GetComponent < BoxCollider2D > ().enabled = false;
			itemSound.Play ();
		}
	}
}

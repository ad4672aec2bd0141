/*
 * Hangs the hook. A click while itemHookActive is visible and itemHookInactive hidden swaps them,
 * disables the back, origin and hook colliders and slides the copy to (final_pos_x, final_pos_y).
 * On arrival it shows bigMeatAnimation, hides the copy and re-enables only the back button. Any
 * other click activates shortMeatAnimation.
 */
using UnityEngine;

public class useHook : MonoBehaviour {
	public GameObject bigMeatAnimation;
	public GameObject shortMeatAnimation;
	public GameObject itemHookInactive;
	public GameObject itemHookActive;
	public GameObject itemHookCollider;
	public GameObject originCollider;
	public GameObject backBoton;

	public float final_pos_x;
	public float final_pos_y;
	public float velocidad;
	
	public AudioSource itemSound;
	private Vector3 posicionFinal;
	private Vector3 posicionInicial;
	private bool empiezaMovimiento;
	private bool terminaMovimiento;
	
	private void Start(){
		
	}
	
	private void Update(){
		if (empiezaMovimiento && !terminaMovimiento) 
			movimiento ();
	}
	
	private void movimiento(){
		float step = velocidad * Time.deltaTime;
		itemHookInactive.transform.localPosition = Vector3.MoveTowards (itemHookInactive.transform.localPosition, posicionFinal, step);
		// MoveTowards snaps onto the target within one step, so exact x equality marks arrival.
		if (itemHookInactive.transform.localPosition.x == final_pos_x) {
			terminaMovimiento = true;
			bigMeatAnimation.SetActive(true);
			itemHookInactive.SetActive (false);
			// The origin and hook colliders stay disabled, so the hook cannot be used a second
			// time.
			backBoton.GetComponent < BoxCollider2D > ().enabled = true;
		}
	}
	private void OnMouseDown() {
		if (itemHookActive.activeSelf && !itemHookInactive.activeSelf) {
			// The start and target are read at click time rather than in Start. z comes from
			// itemHookActive, so the copy moves only in x and y relative to that depth.
			posicionInicial.x = itemHookInactive.transform.localPosition.x;
			posicionInicial.y = itemHookInactive.transform.localPosition.y;
			posicionInicial.z = itemHookInactive.transform.localPosition.z;
			posicionFinal.x = final_pos_x;
			posicionFinal.y = final_pos_y;
			posicionFinal.z = itemHookActive.transform.localPosition.z;
			itemHookInactive.SetActive (true);
			itemHookActive.SetActive (false);
			empiezaMovimiento = true;
			backBoton.GetComponent < BoxCollider2D > ().enabled = false;
			originCollider.GetComponent < BoxCollider2D > ().enabled = false;
			itemHookCollider.GetComponent < BoxCollider2D > ().enabled = false;
			itemSound.Play ();
		} else {
			shortMeatAnimation.SetActive(true);
		}
	}
}

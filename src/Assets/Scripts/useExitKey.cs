/*
 * Uses the exit key. A click while itemActive is visible and itemInactive hidden swaps them and
 * plays a sound. Update then slides itemInactive toward (final_pos_x, final_pos_y) at velocidad
 * units per second. On arrival newZoomToOpen is shown, the moving item is hidden and
 * originCollider's BoxCollider2D is disabled.
 */
using UnityEngine;

public class useExitKey : MonoBehaviour {

	public GameObject itemInactive;
	public GameObject itemActive;
	public GameObject originCollider;
	public GameObject newZoomToOpen;

	public float final_pos_x;
	public float final_pos_y;
	public float velocidad;
	
	public AudioSource itemSound;
	private Vector3 posicionFinal;
	private Vector3 posicionInicial;
	private bool empiezaMovimiento;
	private bool terminaMovimiento;
	
	private void Start(){
		posicionInicial.x = itemInactive.transform.localPosition.x;
		posicionInicial.y = itemInactive.transform.localPosition.y;
		posicionInicial.z = itemInactive.transform.localPosition.z;
		
		posicionFinal.x = final_pos_x;
		posicionFinal.y = final_pos_y;
		// The target depth comes from itemActive, so the moving copy ends at that object's z.
		posicionFinal.z = itemActive.transform.localPosition.z;
	}
	
	private void Update(){
		if (empiezaMovimiento && !terminaMovimiento) 
			movimiento ();
	}
	
	private void movimiento(){
		// For example, velocidad 3 at 60 fps moves 0.05 units per frame.
		float step = velocidad * Time.deltaTime;
		itemInactive.transform.localPosition = Vector3.MoveTowards (itemInactive.transform.localPosition, posicionFinal, step);
		// MoveTowards snaps onto the target when it is within one step, so exact x equality
		// reliably marks arrival.
		if (itemInactive.transform.localPosition.x == final_pos_x) {
			terminaMovimiento = true;
			newZoomToOpen.SetActive(true);
			itemInactive.SetActive(false);
			originCollider.GetComponent < BoxCollider2D > ().enabled = false;

		}
	}
	private void OnMouseDown() {
		if(itemActive.activeSelf && !itemInactive.activeSelf){
			itemInactive.SetActive(true);
			itemActive.SetActive(false);
			empiezaMovimiento = true;
			itemSound.Play ();
		}
	}
}

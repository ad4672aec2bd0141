/*
 * A click shows or hides itemParche according to itemParcheOculto. The first time itemAlmacenado
 * is inactive, the click activates it, plays itemSound and starts sliding it toward (final_pos_x,
 * final_pos_y). The back button's BoxCollider2D stays off during the move. On arrival the item
 * colliders and the level patches are swapped, and the back button is enabled again.
 */
using UnityEngine;

public class RecogerAbreLata : MonoBehaviour {
	public GameObject itemAlmacenado;
	public GameObject itemParche;
	public GameObject nivelItemParcheToDisable;
	public GameObject nivelItemParcheToEnable;
	public GameObject itemCollider;
	public GameObject itemSelectoCollider;
	public bool itemParcheOculto;

	public float final_pos_x;
	public float final_pos_y;
	public float velocidad;
	
	private Vector3 posicionFinal;
	private Vector3 posicionInicial;
	
	public GameObject backBoton;

	public AudioSource itemSound;
	
	private bool empiezaMovimiento;
	private bool terminaMovimiento;
	
	void Start () {
		posicionInicial.x = itemAlmacenado.transform.localPosition.x;
		posicionInicial.y = itemAlmacenado.transform.localPosition.y;
		posicionInicial.z = itemAlmacenado.transform.localPosition.z;
		
		posicionFinal.x = final_pos_x;
		posicionFinal.y = final_pos_y;
		// The target keeps the item's starting z, so only x and y change.
		posicionFinal.z = itemAlmacenado.transform.localPosition.z;
	}
	
	// Update is called once per frame
	void Update () {
		if (empiezaMovimiento && !terminaMovimiento) {
			movimiento();
		}
	}
	
	void OnMouseDown() {
		if (itemParcheOculto) {
			if (!itemParche.activeSelf) {
				itemParche.SetActive(true);
			}
		}
		else {
			if (itemParche.activeSelf) {
				itemParche.SetActive(false);
			}
		}
		
		// Once the item is shown, later clicks only repeat the itemParche toggle, so the move
		// starts only once.
		if (!itemAlmacenado.activeSelf) {
			itemAlmacenado.SetActive(true);
			empiezaMovimiento = true;

			backBoton.GetComponent<BoxCollider2D>().enabled = false;

			itemSound.Play();
		}
	}
	
	private void movimiento() {
		// For example, with velocidad 4 and a 0.02 s frame, the item moves at most 0.08 units in
		// that frame.
		float step = velocidad * Time.deltaTime; 
		
		itemAlmacenado.transform.localPosition = Vector3.MoveTowards(itemAlmacenado.transform.localPosition, posicionFinal, step);
		
		// The exact comparison works because MoveTowards returns the target itself once it is
		// within one step.
		if (itemAlmacenado.transform.localPosition.x == final_pos_x) {
			terminaMovimiento = true;

			itemSelectoCollider.SetActive(true);
			itemCollider.SetActive(false);
			nivelItemParcheToEnable.SetActive(true);
			nivelItemParcheToDisable.SetActive(false);

			backBoton.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
}

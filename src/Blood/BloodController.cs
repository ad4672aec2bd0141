/*
 * Slides a blood object's local y toward final_pos_y at velocidad units per second, keeping x and
 * z fixed. Once it arrives, Update stops moving it.
 */
using UnityEngine;

public class bloodController : MonoBehaviour
{
	public GameObject blood;
	public float final_pos_y;
	public float velocidad;
	private Vector3 posicionFinal;
	private Vector3 posicionInicial;
	private bool terminaMovimiento;
	// Use this for initialization
	void Start ()
	{
		posicionInicial.x = blood.transform.localPosition.x;
		posicionInicial.y = blood.transform.localPosition.y;
		posicionInicial.z = blood.transform.localPosition.z;

		posicionFinal.x = blood.transform.localPosition.x;
		posicionFinal.y = final_pos_y;
		posicionFinal.z = blood.transform.localPosition.z;
		

		terminaMovimiento = false;
	}

	private void movimiento()
	{
		float dist = velocidad * Time.deltaTime;
		blood.transform.localPosition = Vector3.MoveTowards (blood.transform.localPosition, posicionFinal, dist);

		// The exact comparison works because MoveTowards returns the target once it is within one
		// step; with velocidad at zero or below, the object never arrives.
		if (blood.transform.localPosition.y == final_pos_y) {
			terminaMovimiento = true;		
		} 
	}
	// Update is called once per frame
	void Update ()
	{
		if (!terminaMovimiento) {
			movimiento();
		}
	}
}

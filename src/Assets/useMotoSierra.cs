/*
 * Moves motoSierraInactive to a target and, unless lastStep is set, back to where it started. A
 * click starts this only when the controller's checkMotoSierraEncendida returns true and
 * motoSierraActive is shown. Update drives moveGoing until arrival, then moveReturn. The sequence
 * ends at the outbound arrival when lastStep is set, or after the return otherwise. At the end it
 * disables handCollider's box, enables the back button, applies the previous-scene patch lists and
 * enables colliderToActivate's box.
 */
using UnityEngine;

public class useMotoSierra : MonoBehaviour {
	public controlletMotoSierraBattery controller;
	public GameObject motoSierraActive;
	public GameObject motoSierraInactive;
	public GameObject handCollider;
	public GameObject handPatch;
	public GameObject[] previousScenePatchToActivate;
	public GameObject[] previousScenePatchToDeactivate;
	public GameObject colliderToActivate;
	
	/// <summary>
	/// OnMouseDown requires startMoveGoing to be false, and nothing clears it, so the sequence runs
	/// at most once per component instance.
	/// </summary>
	private bool startMoveGoing;
	private bool stopMoveGoing;
	private bool startMoveReturn;
	private bool stopMoveReturn;
	
	public float moveGoingFinalPos_x;
	public float moveGoingFinalPos_y;
	private Vector3 moveGoingPosicionInicial;
	private Vector3 moveGoingPosicionFinal;
	private Vector3 movingReturnPosicionInicial;
	private Vector3 movingReturnPosicionFinal;
	public float velocidad;

	public bool lastStep;
	public GameObject backBoton;

	public AudioSource itemSound;
	
	void Start () {
		moveGoingPosicionInicial.x = motoSierraInactive.transform.localPosition.x;
		moveGoingPosicionInicial.y = motoSierraInactive.transform.localPosition.y;
		moveGoingPosicionInicial.z = motoSierraInactive.transform.localPosition.z;

		moveGoingPosicionFinal.x = moveGoingFinalPos_x;
		moveGoingPosicionFinal.y = moveGoingFinalPos_y;
		moveGoingPosicionFinal.z = motoSierraInactive.transform.localPosition.z;
	}
	
	void Update () {
		if (startMoveGoing) {
			if (!stopMoveGoing) {
				moveGoing();
			}
			else {
				if (startMoveReturn && !stopMoveReturn) {
					moveReturn();
				}
			}
		}
	}

	private void moveGoing() {
		float step = velocidad * Time.deltaTime; 
		
		motoSierraInactive.transform.localPosition = Vector3.MoveTowards(motoSierraInactive.transform.localPosition, moveGoingPosicionFinal, step);
		
		// The exact x comparison works because MoveTowards returns the target itself once it is
		// within one step.
		if (motoSierraInactive.transform.localPosition.x == moveGoingFinalPos_x) {
			stopMoveGoing = true;

			handPatch.SetActive(false);

			if (lastStep) {
				// Setting stopMoveReturn here keeps Update from ever calling moveReturn when
				// lastStep is set.
				stopMoveReturn = true;

				handCollider.GetComponent<BoxCollider2D>().enabled = false;

				backBoton.GetComponent<BoxCollider2D>().enabled = true;

				// This path hides both chainsaw objects; the return path leaves them as they are.
				motoSierraActive.SetActive(false);
				motoSierraInactive.SetActive(false);

				if (previousScenePatchToActivate.Length > 0) {
					for (int i = 0; i < previousScenePatchToActivate.Length; i++) {
						previousScenePatchToActivate[i].SetActive(true);
					}
				}

				colliderToActivate.SetActive(true);
				// Activating a GameObject does not enable a BoxCollider2D component that was
				// turned off, so both are set.
				colliderToActivate.GetComponent<BoxCollider2D>().enabled = true;

				if (previousScenePatchToDeactivate.Length > 0) {
					for (int i = 0; i < previousScenePatchToDeactivate.Length; i++) {
						previousScenePatchToDeactivate[i].SetActive(false);
					}
				}
			}
			else {
				startMoveReturn = true;
				// On this path the object becomes active now, but its box collider is enabled only
				// when the return finishes.
				colliderToActivate.SetActive(true);

				movingReturnPosicionInicial.x = motoSierraInactive.transform.localPosition.x;
				movingReturnPosicionInicial.y = motoSierraInactive.transform.localPosition.y;
				movingReturnPosicionInicial.z = motoSierraInactive.transform.localPosition.z;
			}
		}
	}

	private void moveReturn() {
		float step = velocidad * Time.deltaTime; 
		
		motoSierraInactive.transform.localPosition = Vector3.MoveTowards(motoSierraInactive.transform.localPosition, movingReturnPosicionFinal, step);
		
		if (motoSierraInactive.transform.localPosition.x == movingReturnPosicionFinal.x) {
			stopMoveReturn = true;
			handCollider.GetComponent<BoxCollider2D>().enabled = false;

			backBoton.GetComponent<BoxCollider2D>().enabled = true;
			
			if (previousScenePatchToActivate.Length > 0) {
				for (int i = 0; i < previousScenePatchToActivate.Length; i++) {
					previousScenePatchToActivate[i].SetActive(true);
				}
			}

			colliderToActivate.GetComponent<BoxCollider2D>().enabled = true;

			if (previousScenePatchToDeactivate.Length > 0) {
				for (int i = 0; i < previousScenePatchToDeactivate.Length; i++) {
					previousScenePatchToDeactivate[i].SetActive(false);
				}
			}
		}
	}

	void OnMouseDown() {
		if (controller.checkMotoSierraEncendida() && motoSierraActive.activeSelf && !startMoveGoing) {
			itemSound.Play();

			motoSierraInactive.SetActive(true);
			startMoveGoing = true;

			backBoton.GetComponent<BoxCollider2D>().enabled = false;

			// The return target is the local position at click time, before any movement, so the
			// return ends where the move began.
			movingReturnPosicionFinal.x = motoSierraInactive.transform.localPosition.x;
			movingReturnPosicionFinal.y = motoSierraInactive.transform.localPosition.y;
			movingReturnPosicionFinal.z = motoSierraInactive.transform.localPosition.z;
		}
	}
}

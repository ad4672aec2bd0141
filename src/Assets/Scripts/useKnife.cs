/*
 * Animates using the knife. A click while knifeActive is visible shows knifeInactive, locks the
 * back and start colliders and slides the knife to (moveGoingFinalPos_x, moveGoingFinalPos_y). On
 * arrival it plays a sound, shows colliderToActivate and applies both patch lists. With lastStep
 * it then removes the knife and unlocks the scene. Otherwise the knife slides back to its
 * click-time position and unlocks there. The stage flags are never cleared, so the going and
 * return moves run only once per component.
 */
using UnityEngine;

public class useKnife : MonoBehaviour {
	public GameObject knifeActive;
	public GameObject knifeInactive;
	public GameObject knifeCollider;
	public GameObject startCollider;
	public GameObject[] patchToActivate;
	public GameObject[] patchToDeactivate;
	public GameObject colliderToActivate;
	bool startMoveGoing;
	bool stopMoveGoing;
	bool startMoveReturn;
	bool stopMoveReturn;
	public float moveGoingFinalPos_x;
	public float moveGoingFinalPos_y;
	Vector3 moveGoingPosicionInicial;
	Vector3 moveGoingPosicionFinal;
	Vector3 movingReturnPosicionInicial;
	Vector3 movingReturnPosicionFinal;
	public float velocidad;
	public bool lastStep;
	public GameObject backBoton;
	public AudioSource itemSound;

	private void Start(){
		moveGoingPosicionInicial.x = knifeInactive.transform.localPosition.x;
		moveGoingPosicionInicial.y = knifeInactive.transform.localPosition.y;
		moveGoingPosicionInicial.z = knifeInactive.transform.localPosition.z;

		moveGoingPosicionFinal.x = moveGoingFinalPos_x;
		moveGoingPosicionFinal.y = moveGoingFinalPos_y;
		moveGoingPosicionFinal.z = knifeInactive.transform.localPosition.z;
	}
	
	/// <summary>
	/// The stages run strictly in order: the going move runs until stopMoveGoing, and the return
	/// runs only if moveGoing set startMoveReturn.
	/// </summary>
	private void Update(){
		if (startMoveGoing) {
			if (!stopMoveGoing) {
				moveGoing ();
			} else {
				if (startMoveReturn && !stopMoveReturn) {
					moveReturn ();
				}
			}
		}	
	}
	
	private void moveGoing(){
		// The step is distance per frame; for example, velocidad 3 at 60 fps gives 0.05 units.
		float step = velocidad * Time.deltaTime;
		knifeInactive.transform.localPosition = Vector3.MoveTowards (knifeInactive.transform.localPosition, moveGoingPosicionFinal, step);
		// MoveTowards snaps onto the target within one step, so exact x equality marks arrival.
		if (knifeInactive.transform.localPosition.x == moveGoingFinalPos_x) {
			stopMoveGoing = true;
			itemSound.Play();
			colliderToActivate.SetActive(true);
			// An empty array skips its loop, so one knife use can activate patches, deactivate
			// them, or both.
			if(patchToActivate.Length > 0){
				for(int i = 0; i < patchToActivate.Length; i++){
					patchToActivate[i].SetActive(true);
				}
			}
			if(patchToDeactivate.Length > 0){
				for(int i = 0; i < patchToDeactivate.Length; i++){
					patchToDeactivate[i].SetActive(false);
				}
			}
			// On the last step there is no return move. The knife and its collider are removed for
			// good, and the back button and colliderToActivate's BoxCollider2D are re-enabled
			// here.
			if(lastStep == true){
				startCollider.SetActive(false);
				backBoton.GetComponent < BoxCollider2D > ().enabled = true;
				colliderToActivate.GetComponent < BoxCollider2D > ().enabled = true;
				knifeActive.SetActive(false);
				knifeCollider.GetComponent < BoxCollider2D > ().enabled = false;
				knifeInactive.SetActive (false);
			}else{
				// When lastStep is false, Update begins calling moveReturn from the next frame.
				startMoveReturn = true;
				movingReturnPosicionInicial.x = knifeInactive.transform.localPosition.x;
				movingReturnPosicionInicial.y = knifeInactive.transform.localPosition.y;
				movingReturnPosicionInicial.z = knifeInactive.transform.localPosition.z;
			}
		}
	}
	
	/// <summary>
	/// Moves the knife back to the spot captured in OnMouseDown, then unlocks the back button and
	/// colliderToActivate. knifeInactive stays visible there afterwards.
	/// </summary>
	private void moveReturn (){
		float step = velocidad * Time.deltaTime;
		knifeInactive.transform.localPosition = Vector3.MoveTowards (knifeInactive.transform.localPosition, movingReturnPosicionFinal, step);
		if (knifeInactive.transform.localPosition.x == movingReturnPosicionFinal.x) {
			stopMoveReturn = true;
			startCollider.SetActive (false);
			backBoton.GetComponent < BoxCollider2D > ().enabled = true;
			colliderToActivate.GetComponent < BoxCollider2D > ().enabled = true;
		}
	}

	private void OnMouseDown() {
		if (knifeActive.activeSelf) {
			knifeInactive.SetActive (true);
			startMoveGoing = true;
			backBoton.GetComponent < BoxCollider2D > ().enabled = false;
			startCollider.GetComponent < BoxCollider2D > ().enabled = false;
			// The return target must be captured here, before any movement, so the return move
			// brings the knife back to where it stood at the click.
			movingReturnPosicionFinal.x = knifeInactive.transform.localPosition.x;
			movingReturnPosicionFinal.y = knifeInactive.transform.localPosition.y;
			movingReturnPosicionFinal.z = knifeInactive.transform.localPosition.z;
		} 
	}
}

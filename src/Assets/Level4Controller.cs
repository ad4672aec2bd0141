/*
 * Holds two one-way flags that other scripts set and read. Every frame it switches the nivelMain
 * colliders on while nivelMain is shown and no zoom is open. It switches them off while any zoom
 * is open, or at all times once the exit door flag is set.
 */
using UnityEngine;

public class Level4Controller : MonoBehaviour {
	public GameObject nivelMain;
	public GameObject[] nivelMainColliders;
	public GameObject[] nivelMainZooms;

	private bool doorFrozenOpen;
	private bool exitDoorEnabled;

	void Start () {
		doorFrozenOpen = false;
		exitDoorEnabled = false;
	}
	
	void Update () {
		if (!exitDoorEnabled) {
			if (nivelMain.activeSelf) {
				// The colliders are turned on first and then turned off again in the same frame if
				// a zoom is active. When nivelMain is inactive they are left unchanged.
				enableNivelMainColliders();
				
				for (int i = 0; i < nivelMainZooms.Length; i++) {
					if (nivelMainZooms[i].activeSelf) {
						disableNivelMainColliders();
						break;
					}
				}
			}
		}
		else {
			disableNivelMainColliders();
		}
	}

	private void disableNivelMainColliders() {
		for (int i = 0; i < nivelMainColliders.Length; i++) {
			if (nivelMainColliders[i].activeSelf) {
				nivelMainColliders[i].SetActive(false);
			}
		}
	}

	private void enableNivelMainColliders() {
		for (int i = 0; i < nivelMainColliders.Length; i++) {
			if (!nivelMainColliders[i].activeSelf) {
				nivelMainColliders[i].SetActive(true);
			}
		}
	}

	public void setDoorFrozen() {
		doorFrozenOpen = true;
	}

	public bool getDoorFrozen() {
		return doorFrozenOpen;
	}

	public void setExitDoor() {
		exitDoorEnabled = true;
	}

	public bool getExitDoor() {
		return exitDoorEnabled;
	}
}

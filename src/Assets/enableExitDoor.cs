/*
 * On start, sets the level's exit-door flag and shows the exit door collider.
 */
using UnityEngine;

public class enableExitDoor : MonoBehaviour {
	public Level4Controller controller;
	public GameObject exitDoorCollider;

	void Start () {
		controller.setExitDoor();
		exitDoorCollider.SetActive(true);
	}

	void Update () {
	
	}
}

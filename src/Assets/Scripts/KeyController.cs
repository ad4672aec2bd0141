/*
 * Moves the key down frame by frame. When it reaches its resting height, it enables the key's
 * collider and the linked PatchesAndColliders, which Start keeps disabled until then.
 */
using UnityEngine;

public class KeyController : MonoBehaviour {

	public PatchesAndColliders controllerToActive;
	public BoxCollider2D colliderToActive;
	public GameObject key;

	private float initTime;
	private float time;
	private bool enabledMove;

	private void Start()
	{
		controllerToActive.enabled = false;
		colliderToActive.enabled = false;
		time = Time.time;
		initTime = Time.time;
		enabledMove = true;
	}

	private void Update()
	{
		if(enabledMove){
			// The 0.005 s gate passes on nearly every frame, so the key falls about 0.05 world
			// units per frame. The stop test compares local y with -1.48.
			if(Time.time - time >= 0.005f){
				float x = key.transform.position.x;
				float y = key.transform.position.y - 0.05f;
				float z = key.transform.position.z;
				key.transform.position = new Vector3(x,y,z);
				if (key.transform.localPosition.y <= -1.48f) {
									enabledMove = false;
									colliderToActive.enabled = true;
									controllerToActive.enabled = true;
								}
				time = Time.time;
			}
				}
	}
}

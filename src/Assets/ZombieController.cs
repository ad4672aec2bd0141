/*
 * A click shows zombie and plays audio, and only one click is accepted per enable. The zombie then
 * grows by 0.2 in x and y, at most once every 0.005 s. After 0.3 s it is hidden and its scale is
 * restored.
 */
using UnityEngine;

public class ZombieController : MonoBehaviour {
	public GameObject zombie;
	public AudioSource audio;

	private Vector3 initScale;
	private float initTime;
	private float time;
	private bool enabled;
	private bool canClick;

	// Use this for initialization
	void Start () {
	}

	void OnEnable() {
		canClick = true;
	}

	void OnMouseDown() {
		if (canClick) {
			initScale = zombie.transform.localScale;
			time = Time.time;
			initTime = Time.time;
			zombie.SetActive(true);
			enabled = true;
			canClick = false;
			audio.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (enabled) {
			// The growth depends on frame rate: at 60 fps about 18 frames pass in 0.3 s, adding
			// roughly 3.6.
			if (Time.time - time >= 0.005f) {
				float x = zombie.transform.localScale.x + 0.2f;
				float y = zombie.transform.localScale.y + 0.2f;
				float z = zombie.transform.localScale.z;
				
				zombie.transform.localScale = new Vector3(x, y, z);
				time = Time.time;
			}
			
			if (Time.time - initTime >= 0.3f) {
				zombie.SetActive(false);
				zombie.transform.localScale = initScale;
				enabled = false;
			}
		}
	}
}

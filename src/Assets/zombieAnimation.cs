/*
 * Each click plays scream and shows hand, which then grows by 0.2 in x and y, at most once every
 * 0.02 s. After 0.375 s, hand is hidden, its scale is restored and this object is deactivated.
 */
using UnityEngine;

public class zombieAnimation : MonoBehaviour {
	public GameObject hand;
	public AudioSource scream;

	private Vector3 initScale;
	private float initTime;
	private float time;
	private bool enabled;

	void Start () {
	
	}

	void OnMouseDown() {
		scream.Play();
		// A click during the growth stores the already enlarged scale, so that size becomes the
		// value restored at the end.
		initScale = hand.transform.localScale;
		time = Time.time;
		initTime = Time.time;
		enabled = true;
		hand.SetActive(true);
	}
	
	void Update () {
		if (enabled) {
			if (Time.time - time >= 0.02f) {
				float x = hand.transform.localScale.x + 0.2f;
				float y = hand.transform.localScale.y + 0.2f;
				float z = hand.transform.localScale.z;
				
				hand.transform.localScale = new Vector3(x, y, z);
				time = Time.time;
			}
			
			if (Time.time - initTime >= 0.375f) {
				hand.SetActive(false);
				hand.transform.localScale = initScale;
				enabled = false;
				
				this.gameObject.SetActive(false);
			}
		}
	}
}

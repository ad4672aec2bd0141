/*
 * Fades the ghost sprite in after the component is enabled, then makes it invisible again three
 * seconds later.
 */
using UnityEngine;

public class GhostController : MonoBehaviour {

	public GameObject ghost;
	public AudioSource audio;

	private float transparencia;
	private float time;
	private float initTime;
	private bool enable;

	private void Start()
	{
	}

	void OnEnable ()
	{
		transparencia = 0.0f;
		ghost.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
		time = Time.time;
		initTime = Time.time;
		enable = true;
		audio.Play ();
	}

	private void Update()
	{
		if (enable) {
						// Alpha rises by 0.05 at most once per 0.05 s and is clamped at 1, so full
						// opacity takes about 20 steps, roughly one second.
						if (Time.time - time >= 0.05f) {
								transparencia = transparencia + 0.05f;
								if (transparencia >= 1.0f) {
										transparencia = 1.0f;
								}
								ghost.GetComponent<SpriteRenderer> ().color = new Vector4 (1, 1, 1, transparencia);
								time = Time.time;
						}
			// After 3 s alpha returns to 0 and updates stop until the next enable.
			if(Time.time - initTime >= 3.0f){
				enable = false;
				transparencia = 0.0f;
				ghost.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
			}
				}
	}
}

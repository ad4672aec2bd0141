/*
 * Blinks two eye objects in a repeating cycle: each is shown for 1.25 seconds, eyes2 starts two
 * seconds after eyes1, and the cycle clock restarts after 7 seconds.
 */
using UnityEngine;

public class EyesController : MonoBehaviour {

	public GameObject eyes1;
	public GameObject eyes2;

	private bool enabled;
	private System.Random random;
	private float time1;
	private float time2;
	private float time;

	private void Start()
	{
	}

	void OnEnable ()
	{
		random = new System.Random();
		// The offset is 0 or 1 second and is drawn once per enable, so every cycle uses the same
		// timing. With 1, eyes1 shows at 1–2.25 s and eyes2 at 3–4.25 s.
		time1 = random.Next(0, 2);
		time2 = time1 + 2;
		time = Time.time;
		eyes1.SetActive (false);
		eyes2.SetActive (false);
		enabled = true;
	}

	private void Update()
	{
		if (enabled) {
						if (Time.time - time >= time1) {
								if (Time.time - time >= (time1 + 1.25f)) {
										eyes1.SetActive (false);
								} else {
										eyes1.SetActive (true);
								}
						}
						if (Time.time - time >= time2) {
								if (Time.time - time >= (time2 + 1.25f)) {
										eyes2.SetActive (false);
								} else {
										eyes2.SetActive (true);
								}
						}
			if(Time.time - time > 7){
				time = Time.time;
			}
				}
	}
}

/*
 * Swings a kid sprite back and forth around its starting x. After fade() is called, it fades the
 * kid and a red backdrop to transparent, then enables the PatchesAndColliders component that
 * OnEnable disabled. stop() ends the swing, and all timing uses Time.time differences rather than
 * frame counts.
 */
using UnityEngine;

public class KidController : MonoBehaviour
{
	public PatchesAndColliders controllerToActive;
	public GameObject kid;

	private Vector3 initPos;
	private float initTime;

	private float time;
	private bool enabledMove;
	private bool enabledFade;

	private int dir=1;
	private int nb = 0;

	private float transparencia=1.0f;
	public GameObject redBack;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnEnable()
	{
		controllerToActive.enabled = false;
		dir = 1;
		nb = 0;
		initPos = kid.transform.position;
		transparencia = 1.0f;
		redBack.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
		kid.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
		time = Time.time;
		initTime = Time.time;
		enabledFade = false;
		enabledMove = true;
	}

	// Update is called once per frame
	void Update ()
	{
		// At most one 0.025-unit step is taken per frame, and only once 0.005 s has passed since
		// the last step.
		if (enabledMove && Time.time - time >= 0.005f) {
			float x = kid.transform.position.x + 0.025f * dir;
			float y = kid.transform.position.y;
			float z = kid.transform.position.z;
			kid.transform.position = new Vector3 (x, y, z);

			if (kid.transform.position.x == initPos.x) {
				nb++;
				print (nb);
			}
			// After 40 steps of 0.025 the kid is one unit from its start, and the direction flips.
			if (Mathf.Abs (kid.transform.position.x - initPos.x) >= 1) {
				dir = -dir;
			}


			time = Time.time;
		}

		if (enabledFade && Time.time - time >= 0.05f) {
			// Twenty decrements of 0.05 take alpha from 1 to 0; the <= test absorbs float drift
			// near zero.
			transparencia -= 0.05f;
			if (transparencia <= 0.0f) {
				transparencia = 0.0f;
				enabledFade = false;
				controllerToActive.enabled = true;
			}
			redBack.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
			kid.GetComponent<SpriteRenderer>().color = new Vector4(1,1,1,transparencia);
			time = Time.time;
		}
	}

	public void fade()
	{
		enabledFade=true;
	}
	public void stop()
	{
		enabledMove=false;
	}
	public Vector3 getPos()
	{
		return kid.transform.localPosition;
	}
}

/*
 * Plays a short grow animation each time the object is enabled. The hand's x and y scale grow by
 * 0.2 per step; after 0.3 s the hand is hidden, its scale is restored and the listed colliders are
 * enabled.
 */
using UnityEngine;

public class HandController : MonoBehaviour
{

    public BoxCollider2D[] collidersToActive;
    public GameObject hand;
    public AudioSource audio;
    private Vector3 initScale;
    private float initTime;
    private float time;
    private bool enabled = true;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        // Scale is captured at each enable so it can be put back when the animation ends.
        initScale = hand.transform.localScale;
        time = Time.time;
        initTime = Time.time;
        enabled = true;
        audio.Play();
    }

    // Update is called once per frame
    void Update()
    {
        if (enabled)
        {
            // The 0.005 s gap is shorter than most frames, so in practice the hand grows once per
            // frame.
            if ((Time.time - time) >= 0.005f)
            {
                float x = hand.transform.localScale.x + 0.2f;
                float y = hand.transform.localScale.y + 0.2f;
                float z = hand.transform.localScale.z;
                hand.transform.localScale = new Vector3(x, y, z);
                time = Time.time;
            }
            if ((Time.time - initTime) >= 0.3f)
            {
                for (int i = 0; i < collidersToActive.Length; i++)
                {
                    collidersToActive[i].enabled = true;
                }
                hand.SetActive(false);
                hand.transform.localScale = initScale;
                enabled = false;
            }
        }
    }
}

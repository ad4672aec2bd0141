/*
 * Moves between views on click. It plays the walking sound, activates the destination view and
 * deactivates the origin; Level2Controller then switches the colliders to match the view that is
 * now active.
 */
using UnityEngine;

public class swap_nivel : MonoBehaviour
{

    public GameObject nivelOrigin;
    public GameObject nivelDestination;
    public AudioSource walking;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        walking.Play();
        if (!nivelDestination.activeSelf)
        {
            nivelDestination.SetActive(true);
        }
        if (nivelOrigin.activeSelf)
        {
            nivelOrigin.SetActive(false);
        }
    }
}

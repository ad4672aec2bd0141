/*
 * Swaps one scene element for another after a delay. A timer starts on start when onStart is set,
 * on a tap of this object's collider when onClick is set, or on the Escape key when both onClick
 * and backTouch are set. Once timeDelay seconds pass, Update deactivates oldElement and activates
 * newElement.
 */
using UnityEngine;

public class GoTo : MonoBehaviour
{

    public bool onStart;
    public bool backTouch;
    public bool onClick = true;
    public float timeDelay;
    public GameObject oldElement;
    public GameObject newElement;

    /// <summary>
    /// Marks a pending swap, separate from the component's own enabled state. It is cleared before
    /// goTo runs, so each trigger swaps once.
    /// </summary>
    private bool enabled;
    private float initTime;

    // Use this for initialization
    void Start()
    {
        if (onStart)
        {
            enabled = true;
            initTime = Time.time;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (onClick)
        {
            if (backTouch)
            {
                if (Input.GetKeyDown(KeyCode.Escape))
                {
                    enabled = true;
                    initTime = Time.time;
                }
            }
        }
        if (enabled)
        {
            // With timeDelay 0 the swap happens on the same frame as the trigger.
            if (Time.time - initTime >= timeDelay)
            {
                enabled = false;
                goTo();
            }
        }
    }

    void OnMouseDown()
    {
        if (onClick)
        {
            enabled = true;
            initTime = Time.time;
        }
    }

    private void goTo()
    {
        oldElement.SetActive(false);
        newElement.SetActive(true);
    }

}

/*
 * Loops a flame animation. The coroutine activates llamaFrames one after another, waiting
 * delay_Seconds before each one and hiding the previous frame; the last frame is hidden when the
 * cycle restarts at frame 0. Update starts the coroutine on the first frame, and StopLLama ends
 * it.
 */
using System.Collections;
using UnityEngine;

public class llamaController : MonoBehaviour
{

    private bool llamaActive = false;
    public GameObject[] llamaFrames;
    public float delay_Seconds;

    // Use this for initialization
    void Start()
    {
        llamaActive = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!llamaActive)
        {
            llamaActive = true;
            StartCoroutine("llamaAnimation");
        }
    }

    IEnumerator llamaAnimation()
    {
        while (llamaActive)
        {
            for (int i = 0; i < llamaFrames.Length; i++)
            {
                yield return new WaitForSeconds(delay_Seconds);
                // With three frames the cycle is: hide 2 and show 0, hide 0 and show 1, hide 1 and
                // show 2, then repeat.
                if (i == 0)
                {
                    if (llamaFrames[llamaFrames.Length - 1].activeSelf)
                    {
                        llamaFrames[llamaFrames.Length - 1].SetActive(false);
                    }
                }
                else
                {
                    llamaFrames[i - 1].SetActive(false);
                }
                llamaFrames[i].SetActive(true);
            }
        }
    }

    public void StopLLama()
    {
        llamaActive = false;
        StopCoroutine("llamaAnimation");
        // Disabling the component stops Update; otherwise, with llamaActive false, Update would
        // start the animation again on the next frame. The frame shown at that moment stays
        // visible.
        enabled = false;
    }
}

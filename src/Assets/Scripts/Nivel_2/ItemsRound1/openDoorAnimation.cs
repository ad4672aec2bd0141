/*
 * Plays the door-opening sequence as a coroutine when the component starts. The squeak begins and
 * each door frame appears after delay_Seconds. Then the level swap button, the camera's
 * BackMenuPressed component and the exit collider are enabled, the door zoom and listed patches
 * are hidden, Level2Controller is told the exit is open, and the sound stops.
 */
using System.Collections;
using UnityEngine;

public class openDoorAnimation : MonoBehaviour
{
    bool first;
    public GameObject[] doorFrames;
    public float delay_Seconds;
    public GameObject zoomDoor;
    public GameObject[] nivelPatchsDoorToDectivate;
    public Level2Controller lev1contr;
    public GameObject swapNivelButton;
    public GameObject camara;

    public AudioSource squeakingDoor;
    public GameObject exitCollider;
    // Use this for initialization
    void Start()
    {
        StartCoroutine("ShowAnimation");
    }

    // Update is called once per frame
    void Update()
    {
    }

    IEnumerator ShowAnimation()
    {
        squeakingDoor.Play();
        for (int i = 0; i < doorFrames.Length; i++)
        {
            // The wait comes before each frame, so 4 frames at 0.2 s take 0.8 s before the
            // follow-up steps run; frames are only shown, never hidden.
            yield return new WaitForSeconds(delay_Seconds);
            doorFrames[i].SetActive(true);
        }

        swapNivelButton.SetActive(true);
        camara.GetComponent<BackMenuPressed>().enabled = true;
        zoomDoor.SetActive(false);
        exitCollider.SetActive(true);
        for (int i = 0; i < nivelPatchsDoorToDectivate.Length; i++)
        {
            nivelPatchsDoorToDectivate[i].SetActive(false);
        }
        lev1contr.setExitEnabled();
        squeakingDoor.Stop();
    }
}

/*
 * Keeps the two level views' clickable objects in step with the view being shown. Each frame, the
 * active view's collider objects are switched on and the other view's are switched off. If one of
 * the active view's zoom objects is open, its own colliders are switched off too, so only the zoom
 * takes clicks. Once setExitEnabled is called, both collider sets stay off.
 */
using UnityEngine;

public class Level2Controller : MonoBehaviour
{

    public GameObject nivelMain;
    public GameObject nivelOther;
    public GameObject[] nivelMainColliders;
    public GameObject[] nivelMainZooms;
    public GameObject[] nivelOtherColliders;
    public GameObject[] nivelOtherZooms;
    private bool exitEnabled = false;
    // Use this for initialization
    void Start()
    {
        exitEnabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!exitEnabled)
        {
            // If both views are active in the same frame, the second block runs last, leaving
            // main's colliders off.
            if (nivelMain.activeSelf)
            {
                enableNivelMainColliders();
                disableNivelOtherColliders();
                for (int i = 0; i < nivelMainZooms.Length; i++)
                {
                    if (nivelMainZooms[i].activeSelf)
                    {
                        disableNivelMainColliders();
                        break;
                    }
                }
            }
            if (nivelOther.activeSelf)
            {
                enableNivelOtherColliders();
                disableNivelMainColliders();
                for (int i = 0; i < nivelOtherZooms.Length; i++)
                {
                    if (nivelOtherZooms[i].activeSelf)
                    {
                        disableNivelOtherColliders();
                        break;
                    }
                }
            }
        }
        else
        {
            disableNivelMainColliders();
            disableNivelOtherColliders();
        }
    }

    /// <summary>
    /// Skipping objects already in the wanted state avoids repeating SetActive on every frame.
    /// </summary>
    void disableNivelMainColliders()
    {
        for (int i = 0; i < nivelMainColliders.Length; i++)
        {
            if (nivelMainColliders[i].activeSelf)
            {
                nivelMainColliders[i].SetActive(false);
            }
        }
    }

    void enableNivelMainColliders()
    {
        for (int i = 0; i < nivelMainColliders.Length; i++)
        {
            if (!nivelMainColliders[i].activeSelf)
            {
                nivelMainColliders[i].SetActive(true);
            }
        }
    }

    void disableNivelOtherColliders()
    {
        for (int i = 0; i < nivelOtherColliders.Length; i++)
        {
            if (nivelOtherColliders[i].activeSelf)
            {
                nivelOtherColliders[i].SetActive(false);
            }
        }
    }

    void enableNivelOtherColliders()
    {
        for (int i = 0; i < nivelOtherColliders.Length; i++)
        {
            if (!nivelOtherColliders[i].activeSelf)
            {
                nivelOtherColliders[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Called by openDoorAnimation after the door opens; only Start sets the flag back to false.
    /// </summary>
    public void setExitEnabled(){
        this.exitEnabled = true;
    }
}

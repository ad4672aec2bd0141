/*
 * Clicking the handle leaves the local zoom. It hides the local back button and the zoom, restores
 * the previous back button, shows the open-door object, removes the previous zoom's collider
 * object and deactivates itself.
 */
using UnityEngine;

public class exitFromDoorHandle : MonoBehaviour
{

    public GameObject localBack;
    public GameObject localZoom;
    public GameObject previousBackButton;
    public GameObject openDoor;
    public GameObject previousZoomCollider;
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
        localBack.SetActive(false);
        localZoom.SetActive(false);
        previousBackButton.SetActive(true);
        openDoor.SetActive(true);
        previousZoomCollider.SetActive(false);
        this.gameObject.SetActive(false);
    }
}

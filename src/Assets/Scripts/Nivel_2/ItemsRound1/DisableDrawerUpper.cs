/*
 * Clicking opens the drawer view: it activates the bottom drawer's collider object, swaps the
 * open-drawer patch for the closed one, then disables its own collider and deactivates itself so
 * it cannot be clicked again.
 */
using UnityEngine;

public class DisableDrawerUpper : MonoBehaviour
{

    public GameObject DrawerBottomCollider;
    public GameObject zoomDoorPatchDrawerOpen;
    public GameObject zoomDoorPatchDrawerClosed;	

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
        DrawerBottomCollider.SetActive(true);
        zoomDoorPatchDrawerOpen.SetActive(false);
        zoomDoorPatchDrawerClosed.SetActive(true);
        this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        this.gameObject.SetActive(false);
    }
}

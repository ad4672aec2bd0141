/*
 * Clicking toggles an item between its inactive and active objects. If neither is active nothing
 * happens; if both are, the active one is kept.
 */
using UnityEngine;

public class manageItem : MonoBehaviour
{

    public GameObject itemInactive;
    public GameObject itemActive;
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
        if (itemInactive.activeSelf)
        {
            itemInactive.SetActive(false);
            itemActive.SetActive(true);
        }
        else if (itemActive.activeSelf)
        {
            itemInactive.SetActive(true);
            itemActive.SetActive(false);
        }
    }
}

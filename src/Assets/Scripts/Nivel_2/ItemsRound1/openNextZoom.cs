/*
 * On click, activates each listed object that is not already active, then disables its own
 * collider and deactivates itself, so it acts once.
 */
using UnityEngine;

public class openNextZoom : MonoBehaviour
{

    public GameObject[] toActivate;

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
        for (int i = 0; i < toActivate.Length; i++)
        {
            if (!toActivate[i].activeSelf)
            {
                toActivate[i].SetActive(true);
            }
        }
        this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        this.gameObject.SetActive(false);
    }
}

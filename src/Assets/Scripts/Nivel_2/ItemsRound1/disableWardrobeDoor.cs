using UnityEngine;

/// <summary>
/// One-shot click: reveals the shelf collider and removes the door.
/// </summary>
public class disableWardrobeDoor : MonoBehaviour
{
    public GameObject zoomWardrobeShelfCollider;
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
        zoomWardrobeShelfCollider.SetActive(true);
        this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        this.gameObject.SetActive(false);
    }
}

using UnityEngine;

/// <summary>
/// Closes a local zoom and gives the back role to the previous button.
/// </summary>
public class closeLocalZoom : MonoBehaviour
{

    public GameObject localZoom;
    public GameObject previousBackButton;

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
        // Hides this back button itself along with the zoom.
        this.gameObject.SetActive(false);
        localZoom.SetActive(false);
        previousBackButton.SetActive(true);

    }
}

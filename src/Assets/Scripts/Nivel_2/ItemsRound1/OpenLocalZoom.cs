using UnityEngine;

/// <summary>
/// Opens a zoom and hands the back role from the previous button to the local one.
/// </summary>
public class OpenLocalZoom : MonoBehaviour
{

    public GameObject zoomImagen;
    public GameObject LocalBackButton;
    public GameObject PreviousBackButton;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fires only when press and release happen on this same collider.
    /// </summary>
    void OnMouseUpAsButton()
    {
        zoomImagen.SetActive(true);
        LocalBackButton.SetActive(true);
        PreviousBackButton.SetActive(false);
    }
}

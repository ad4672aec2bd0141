/*
 * Closes a main-level zoom on click. It hides itself and its parent zoom, shows the level swap
 * button and the buttons group again, and re-enables the camera's BackMenuPressed component.
 */
using UnityEngine;

public class salirZoomMainNivel : MonoBehaviour
{

    public GameObject padre;
    public GameObject swapNivelButton;
    public GameObject camara;
    public GameObject buttons;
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
        this.gameObject.SetActive(false);
        padre.SetActive(false);
        swapNivelButton.SetActive(true);
        buttons.SetActive(true);
        camara.GetComponent<BackMenuPressed>().enabled = true;
    }
}

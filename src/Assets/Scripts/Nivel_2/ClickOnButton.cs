/*
 * Handles one button of the colour puzzle. Pressing shows child 0 of the current colour object and
 * plays a sound. Releasing restores child 1, marks the button as touched and advances to the next
 * colour, after which ButtonController.checkWin re-evaluates the whole puzzle. The controller
 * reads getIndexColor and isVirgin, locks the button with setEnabled and restores it with reset.
 */
using UnityEngine;

public class ClickOnButton : MonoBehaviour
{

    public ButtonController buttonController;
    public GameObject[] colors;
    public int indexButton;
    public AudioSource audio;
    private int indexColor;
    public bool isVirgin = true;
    private bool enabled = true;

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
        if (enabled)
        {
            colors[indexColor].transform.GetChild(0).gameObject.SetActive(true);
            colors[indexColor].transform.GetChild(1).gameObject.SetActive(false);
            audio.Play();
        }
    }

    void OnMouseUp()
    {
        if (enabled)
        {
            colors[indexColor].transform.GetChild(0).gameObject.SetActive(false);
            colors[indexColor].transform.GetChild(1).gameObject.SetActive(true);
            isVirgin = false;
            changeColor();
        }
    }

    void changeColor()
    {
        colors[indexColor].SetActive(false);
        // Wraps around; with three colours the index runs 0, 1, 2, 0.
        indexColor = (indexColor + 1) % colors.Length;
        colors[indexColor].SetActive(true);

        buttonController.checkWin();
    }

    public int getIndexColor()
    {
        return this.indexColor;
    }

    public void setEnabled(bool val)
    {
        this.enabled = val;
    }

    public void reset()
    {
        for (int i = 0; i < colors.Length; i++)
        {
            colors[i].SetActive(false);
        }
        // reset needs at least one entry in colors, since index 0 is shown again.
        indexColor = 0;
        indexButton = 0;
        isVirgin = true;
        colors[indexColor].SetActive(true);
    }
}

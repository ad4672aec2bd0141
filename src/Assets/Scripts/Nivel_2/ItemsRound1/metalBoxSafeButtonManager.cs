/*
 * Handles one digit wheel of the metal box lock. Each click plays a sound, advances counter from 0
 * to 9 and then back to 0, shows it in buttonText and writes it into the metalBoxSafeController
 * static chosen by buttonNum. resetButton sets it back to 0.
 */
using UnityEngine;

public class metalBoxSafeButtonManager : MonoBehaviour
{

    public TextMesh buttonText;
    public int buttonNum = 0;
    public AudioSource buttonClick;

    private int counter = 0;

    // Use this for initialization
    void Start()
    {
        // Sorting order 8 draws the text above renderers with lower orders in the same layer.
        buttonText.GetComponent<Renderer>().sortingOrder = 8;
        counter = 0;
        buttonText.text = counter + "";
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        buttonClick.Play();
        counter = counter + 1;
        if (counter > 9)
        {
            counter = 0;
        }
        buttonText.text = counter + "";
        updateController();
    }

    /// <summary>
    /// A buttonNum outside 1 to 4 writes nothing.
    /// </summary>
    void updateController()
    {
        switch (buttonNum)
        {
            case 1:
                metalBoxSafeController.buttons1Value = counter;
                break;
            case 2:
                metalBoxSafeController.buttons2Value = counter;
                break;
            case 3:
                metalBoxSafeController.buttons3Value = counter;
                break;
            case 4:
                metalBoxSafeController.buttons4Value = counter;
                break;
            default:
                break;
        }
    }

    public void resetButton()
    {
        counter = 0;
        buttonText.text = counter + "";
        updateController();
    }
}

/*
 * Handles one button of the drawer lock. Each click plays a sound and cycles state through 0, 1
 * and 2, showing neither, the first or the second of Buttons. It then writes state into the
 * DrawerSafeController static chosen by buttonNum. resetButton returns the button to 0 and writes
 * that too, keeping the lock's key string in step.
 */
using UnityEngine;

public class manageDrawerSafeButton : MonoBehaviour
{

    /// <summary>
    /// Needs at least two entries; only indices 0 and 1 are used.
    /// </summary>
    public GameObject[] Buttons;
    public AudioSource buttonClick;
    private int state = 0;
    public int buttonNum = 0;
    // Use this for initialization
    void Start()
    {
        state = 0;
        Buttons[0].SetActive(false);
        Buttons[1].SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        buttonClick.Play();
        state = state + 1;
        // From 2, a click gives 3, which folds back to 0.
        if (state == 3)
        {
            state = 0;
        }
        switch (state)
        {
            case 0:
                Buttons[0].SetActive(false);
                Buttons[1].SetActive(false);
                break;
            case 1:
                Buttons[0].SetActive(true);
                Buttons[1].SetActive(false);
                break;
            case 2:
                Buttons[0].SetActive(false);
                Buttons[1].SetActive(true);
                break;
            default:
                break;
        }
        updateController();
    }

    void updateController()
    {
        // A buttonNum outside 1 to 7 writes no value, so the button animates but never affects the
        // lock.
        switch (buttonNum)
        {
            case 1:
                DrawerSafeController.buttons1Value = state;
                break;
            case 2:
                DrawerSafeController.buttons2Value = state;
                break;
            case 3:
                DrawerSafeController.buttons3Value = state;
                break;
            case 4:
                DrawerSafeController.buttons4Value = state;
                break;
            case 5:
                DrawerSafeController.buttons5Value = state;
                break;
            case 6:
                DrawerSafeController.buttons6Value = state;
                break;
            case 7:
                DrawerSafeController.buttons7Value = state;
                break;
            default:
                break;
        }
    }

    public void resetButton()
    {
        state = 0;
        Buttons[0].SetActive(false);
        Buttons[1].SetActive(false);
        updateController();
    }
}

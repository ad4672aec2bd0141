/*
 * Clicking resets all seven drawer-lock buttons to state 0. Each button writes 0 back into
 * DrawerSafeController, so the lock's key starts again from all zeros.
 */
using UnityEngine;

public class resetDrawerSafeButtons : MonoBehaviour
{

    public manageDrawerSafeButton button1;
    public manageDrawerSafeButton button2;
    public manageDrawerSafeButton button3;
    public manageDrawerSafeButton button4;
    public manageDrawerSafeButton button5;
    public manageDrawerSafeButton button6;
    public manageDrawerSafeButton button7;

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
        button1.resetButton();
        button2.resetButton();
        button3.resetButton();
        button4.resetButton();
        button5.resetButton();
        button6.resetButton();
        button7.resetButton();
    }
}

/*
 * Clicking sets all four metal box digit buttons back to 0, which also updates their text and the
 * shared values in metalBoxSafeController.
 */
using UnityEngine;

public class resetMetalBoxSafeButtons : MonoBehaviour
{

    public metalBoxSafeButtonManager button1;
    public metalBoxSafeButtonManager button2;
    public metalBoxSafeButtonManager button3;
    public metalBoxSafeButtonManager button4;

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
    }
}

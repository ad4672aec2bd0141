/*
 * Checks a seven-button drawer lock. manageDrawerSafeButton instances write their states into the
 * static buttonsNValue fields. Each frame until the lock opens, Update joins the values in order
 * and compares the result with correctKey. On a match it shows zoomDrawerCandles, hides the
 * closed-drawer patch and disables every button collider.
 */
using UnityEngine;

public class DrawerSafeController : MonoBehaviour
{

    /// <summary>
    /// Static so the buttons can write without a reference; they are shared by every instance and
    /// reset in Start.
    /// </summary>
    public static int buttons1Value = 0;
    public static int buttons2Value = 0;
    public static int buttons3Value = 0;
    public static int buttons4Value = 0;
    public static int buttons5Value = 0;
    public static int buttons6Value = 0;
    public static int buttons7Value = 0;

    private bool unblocked = false;
    public string correctKey;
    public GameObject zoomDrawerCandles;
    public GameObject zoomDoorPatchDrawerClosed;
    public GameObject[] buttons;

    // Use this for initialization
    void Start()
    {
        buttons1Value = 0;
        buttons2Value = 0;
        buttons3Value = 0;
        buttons4Value = 0;
        buttons5Value = 0;
        buttons6Value = 0;
        buttons7Value = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (!unblocked)
        {
            string button1Key = string.Empty;
            // Each value is 0 to 2, so states 1,0,2,0,0,1,0 build 1020010.
            button1Key = buttons1Value.ToString() + buttons2Value.ToString() + buttons3Value.ToString() + buttons4Value.ToString() + buttons5Value.ToString() + buttons6Value.ToString() + buttons7Value.ToString();
            if (correctKey.Equals(button1Key))
            {
                print("win");
                unblocked = true;

                zoomDrawerCandles.SetActive(true);
                zoomDoorPatchDrawerClosed.SetActive(false);
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].GetComponent<BoxCollider2D>().enabled = false;
                }
            }
        }
    }
}

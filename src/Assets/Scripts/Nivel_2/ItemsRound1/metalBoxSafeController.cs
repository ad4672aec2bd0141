/*
 * Checks a four-digit metal box lock. Digit buttons store 0 to 9 in the static fields, and each
 * frame until the lock opens, Update joins them and compares the result with correctKey; digits
 * 4,0,7,1 build 4071. On a match it activates the chainsaw patch collider, hides the closed patch
 * and the safe zoom, and disables the digit colliders.
 */
using UnityEngine;
public class metalBoxSafeController : MonoBehaviour
{
    /// <summary>
    /// Static and reset in Start, so any digit manager can write them without a reference.
    /// </summary>
    public static int buttons1Value = 0;
    public static int buttons2Value = 0;
    public static int buttons3Value = 0;
    public static int buttons4Value = 0;

    public GameObject zoomMetalBoxSafe;
    public GameObject zoomMetalBoxPatchClosed;
    public GameObject PatchMotoSierraCollider;
    public GameObject[] buttons;
    public string correctKey;
    private bool unblocked = false;
    // Use this for initialization
    void Start()
    {
        buttons1Value = 0;
        buttons2Value = 0;
        buttons3Value = 0;
        buttons4Value = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (!unblocked)
        {
            string button1Key = string.Empty;
            button1Key = buttons1Value.ToString() + buttons2Value.ToString() + buttons3Value.ToString() + buttons4Value.ToString();
            if (correctKey.Equals(button1Key))
            {
                PatchMotoSierraCollider.SetActive(true);
                zoomMetalBoxPatchClosed.SetActive(false);
                zoomMetalBoxSafe.SetActive(false);
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i].GetComponent<BoxCollider2D>().enabled = false;
                }
                unblocked = true;
            }
        }

    }
}

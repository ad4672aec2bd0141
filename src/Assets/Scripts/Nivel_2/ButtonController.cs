/*
 * Checks a colour-button puzzle. Each ClickOnButton calls checkWin after cycling its colour, and
 * checkWin joins all the buttons' colour indices into a string and compares it with answer. On a
 * match it locks the buttons, hides patches, swaps collider sets, shows winButton and starts a 1.5
 * second blink; Update then re-enables the temporarily removed colliders and swaps oldElement for
 * newElement. When every button has been touched but the code differs, loseButton is shown.
 * OnEnable resets all buttons each time the object is activated.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour
{

    public GameObject[] buttons;
    public GameObject winButton;
    public GameObject loseButton;
    public GameObject oldElement;
    public GameObject newElement;
    public GameObject[] patchesToRemove;
    public BoxCollider2D[] collidersToActive;
    public BoxCollider2D[] collidersToRemoveTemp;

    /// <summary>
    /// Compared with the indices joined in array order; four buttons at indices 1,0,2,0 build 1020.
    /// </summary>
    private string answer = "2031";
    private bool lightEffect;
    private float initLightTime;
    private float lightTime;

    // Use this for initialization
    void Start()
    {
    }

    void OnEnable()
    {
        reset();
    }

    // Update is called once per frame
    void Update()
    {
        if (lightEffect)
        {
            // winButton flips every 0.25 s, so it flips about six times within the 1.5 s window.
            if ((Time.time - lightTime) >= 0.25f)
            {
                winButton.SetActive(!winButton.activeSelf);
                lightTime = Time.time;
            }
            if ((Time.time - initLightTime) >= 1.5f)
            {
                lightEffect = false;
                // Colliders disabled on a win come back only after the blink ends.
                for (int i = 0; i < collidersToRemoveTemp.Length; i++)
                {
                    collidersToRemoveTemp[i].enabled = true;
                }
                oldElement.SetActive(false);
                newElement.SetActive(true);
            }
        }
    }

    void reset()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].transform.GetComponent<ClickOnButton>().reset();
        }
        winButton.SetActive(false);
        loseButton.SetActive(false);
    }

    public void checkWin()
    {
        bool win = true;
        for (int i = 0; i < buttons.Length; i++)
        {
            // Here win only means every button has been clicked at least once. It decides whether
            // loseButton appears on a mismatch, not whether the puzzle is solved.
            win = win && !buttons[i].transform.GetComponent<ClickOnButton>().isVirgin;
        }
        string val = string.Empty;
        for (int i = 0; i < buttons.Length; i++)
        {
            // Indices are appended without separators, so the order of the buttons array sets the
            // order of the code.
            val += (buttons[i].transform.GetComponent<ClickOnButton>().getIndexColor().ToString());
        }
        if (answer.Equals(val))
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].GetComponent<ClickOnButton>().setEnabled(false);
            }
            for (int i = 0; i < patchesToRemove.Length; i++)
            {
                patchesToRemove[i].SetActive(false);
            }
            for (int i = 0; i < collidersToActive.Length; i++)
            {
                collidersToActive[i].enabled = true;
            }
            for (int i = 0; i < collidersToRemoveTemp.Length; i++)
            {
                collidersToRemoveTemp[i].enabled = false;
            }
            winButton.SetActive(true);
            loseButton.SetActive(false);
            lightEffect = true;
            initLightTime = Time.time;
            lightTime = Time.time;
        }
        else
        {
            if (win)
            {
                winButton.SetActive(false);
                loseButton.SetActive(true);
            }
        }
    }
}

/*
 * Runs a two-stage candle animation started by a click. A click swaps the unlit candle for its
 * moving copy, disables the back button's collider and starts moving the copy toward its end
 * point. On arrival the copy and its collider are hidden, the candelabrum collider is turned off,
 * and the lit candle is shown and moved in turn. When the lit candle arrives, its collider appears
 * and the back button is re-enabled. Update drives both stages through the start and stop flags,
 * so the lit stage runs only after the unlit one has finished.
 */
using UnityEngine;

public class lightCandle : MonoBehaviour
{
    public GameObject candleOffInactive;
    public GameObject candleOffActive;
    public GameObject candleOffCollider;
    public GameObject candelabrumCollider;
    public GameObject candleOnInactive;
    public GameObject candleOnCollider;
    public GameObject backBoton;
    public AudioSource itemSound;

    public float candleOffFinalPos_x;
    public float candleOffFinalPos_y = 0f;
    public float velocidad;

    private Vector3 candleOffPosicionFinal = new Vector3();
    private Vector3 candleOffPosicionInicial = new Vector3();

    public float candleOnFinalPos_x;
    public float candleOnFinalPos_y = 0f;
    private Vector3 candleOnPosicionFinal = new Vector3();
    private Vector3 candleOnPosicionInicial = new Vector3();

    private bool startMoveCandleOff = false;
    private bool stopMoveCandleOff = false;

    private bool startMoveCandleOn = false;
    private bool stopMoveCandleOn = false;

    // Use this for initialization
    void Start()
    {
        candleOffPosicionInicial.x = candleOffInactive.transform.localPosition.x;
        candleOffPosicionInicial.y = candleOffInactive.transform.localPosition.y;
        candleOffPosicionInicial.z = candleOffInactive.transform.localPosition.z;
        candleOffPosicionFinal.x = candleOffFinalPos_x; //Posición final, la cual el centro lo mueve
        candleOffPosicionFinal.y = candleOffFinalPos_y;
        // The unlit target takes its z from candleOffActive, not from the moving object.
        candleOffPosicionFinal.z = candleOffActive.transform.localPosition.z;

        candleOnPosicionInicial.x = candleOnInactive.transform.localPosition.x;
        candleOnPosicionInicial.y = candleOnInactive.transform.localPosition.y;
        candleOnPosicionInicial.z = candleOnInactive.transform.localPosition.z;
        candleOnPosicionFinal.x = candleOnFinalPos_x;
        candleOnPosicionFinal.y = candleOnFinalPos_y;
        candleOnPosicionFinal.z = candleOnInactive.transform.localPosition.z;
    }

    // Update is called once per frame
    void Update()
    {
        // Stage two is nested under stage one's flags, so movimientoCandleOn runs only after
        // stopMoveCandleOff is set.
        if (startMoveCandleOff)
        {
            if (!stopMoveCandleOff)
            {
                movimientoCancleOff();
            }
            else
            {
                if (startMoveCandleOn)
                {
                    if (!stopMoveCandleOn)
                    {
                        movimientoCandleOn();
                    }
                }
            }
        }

    }

    void movimientoCancleOff()
    {
        // MoveTowards stops exactly on the target, so the x equality check below is reached;
        // velocidad 3 at 30 fps moves 0.1 units per frame.
        float step = velocidad * Time.deltaTime;
        candleOffInactive.transform.localPosition = Vector3.MoveTowards(candleOffInactive.transform.localPosition, candleOffPosicionFinal, step);
        // Only x is tested, so if x already matches the target the stage ends at once.
        if (candleOffInactive.transform.localPosition.x == candleOffFinalPos_x)
        {
            stopMoveCandleOff = true;
            candleOffInactive.SetActive(false);
            candleOffCollider.SetActive(false);
            candelabrumCollider.GetComponent<BoxCollider2D>().enabled = false;
            // The lit stage and its sound start only if the lit candle is still hidden at this
            // point.
            if (!candleOnInactive.activeSelf)
            {
                candleOnInactive.SetActive(true);
                startMoveCandleOn = true;
                itemSound.Play();
            }
        }
    }

    void movimientoCandleOn()
    {
        float step = velocidad * Time.deltaTime;
        candleOnInactive.transform.localPosition = Vector3.MoveTowards(candleOnInactive.transform.localPosition, candleOnPosicionFinal, step);
        if (candleOnInactive.transform.localPosition.x == candleOnFinalPos_x)
        {
            stopMoveCandleOn = true;
            candleOnCollider.SetActive(true);
            // Restores the back button collider that OnMouseDown disabled.
            backBoton.GetComponent<BoxCollider2D>().enabled = true;
        }
    }

    void OnMouseDown()
    {
        // Both checks make the click start the sequence once, since candleOffActive is hidden
        // afterwards.
        if (candleOffActive.activeSelf)
        {
            if (!candleOffInactive.activeSelf)
            {
                candleOffInactive.SetActive(true);
                candleOffActive.SetActive(false);
                startMoveCandleOff = true;
                backBoton.GetComponent<BoxCollider2D>().enabled = false;
                itemSound.Play();
            }
        }
    }
}

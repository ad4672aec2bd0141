/*
 * Picks up an item when its collider is clicked. It can show or hide a patch object, then
 * activates the stored-item object, plays a sound and moves the item each frame toward
 * (final_pos_x, final_pos_y) in local space at velocidad units per second. While the item moves,
 * the back button's collider is off, so the view cannot be left mid-animation. On arrival, the
 * selected-item collider replaces the item collider and the back button works again.
 */
using UnityEngine;

public class RecogerItem : MonoBehaviour
{

    public GameObject itemAlmacenado;
    public GameObject itemParche;
    public GameObject itemCollider;
    public GameObject itemSelectoCollider;
    public GameObject backBoton;
    public AudioSource itemSound;
    public bool itemParcheOculto;

    public float final_pos_x;
    public float final_pos_y = 0f;
    public float velocidad;

    /// <summary>
    /// Filled in Start; the target keeps the item's original z.
    /// </summary>
    private Vector3 posicionFinal = new Vector3();
    private bool terminaMovimiento = false;
    private bool empiezaMovimiento = false;
    private Vector3 posicionInicial = new Vector3();

    // Use this for initialization
    void Start()
    {
        posicionInicial.x = itemAlmacenado.transform.localPosition.x;
        posicionInicial.y = itemAlmacenado.transform.localPosition.y;
        posicionInicial.z = itemAlmacenado.transform.localPosition.z;
        posicionFinal.x = final_pos_x; //Posición final, la cual el centro lo mueve
        posicionFinal.y = final_pos_y;
        posicionFinal.z = itemAlmacenado.transform.localPosition.z;
    }

    // Update is called once per frame
    void Update()
    {
        //Estas opciones son para el movimiento de IDA 
        if (empiezaMovimiento && !terminaMovimiento)
        {
            movimiento();
        }
    }

    /// <summary>
    /// itemParcheOculto sets the direction: true makes sure the patch is shown, false makes sure it
    /// is hidden.
    /// </summary>
    void OnMouseDown()
    {
        if (itemParcheOculto)
        {
            if (!itemParche.activeSelf)
            {
                itemParche.SetActive(true);
            }
        }
        else
        {
            if (itemParche.activeSelf)
            {
                itemParche.SetActive(false);
            }
        }
        // The activeSelf test makes the pickup happen once; later clicks only adjust the patch.
        if (!itemAlmacenado.activeSelf)
        {
            itemAlmacenado.SetActive(true);
            this.empiezaMovimiento = true;
            backBoton.GetComponent<BoxCollider2D>().enabled = false;
            itemSound.Play();
        }
    }

    void movimiento()
    {
        // With velocidad 5 at 60 fps the step is about 0.083 units per frame; MoveTowards never
        // overshoots, so x ends exactly at final_pos_x.
        float step = velocidad * Time.deltaTime;
        itemAlmacenado.transform.localPosition = Vector3.MoveTowards(itemAlmacenado.transform.localPosition, posicionFinal, step);
        // Only x is compared, so if x already equals final_pos_x the move ends on the first frame
        // even if y differs.
        if (itemAlmacenado.transform.localPosition.x == final_pos_x)
        {
            terminaMovimiento = true;
            itemSelectoCollider.SetActive(true);
            itemCollider.SetActive(false);
            backBoton.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}

/*
 * Combines two selected items. Once the chainsaw and battery selections are both active, it hides
 * the battery item, disables the chainsaw collider, plays a sound and records the result, which
 * checkMotoSierraEncendida reports. The flag makes this happen once.
 */
using UnityEngine;

public class controlletMotoSierraBattery : MonoBehaviour
{

    public GameObject motoSierraSelect;
    public GameObject batterySelect;
    public GameObject itemBattery;
    public GameObject motoSierraCollider;
    public AudioSource itemSound;
    private bool motoSierraEncendida;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!motoSierraEncendida)
        {
            if (motoSierraSelect.activeSelf && batterySelect.activeSelf)
            {
                itemBattery.SetActive(false);
                motoSierraEncendida = true;
                motoSierraCollider.GetComponent<BoxCollider2D>().enabled = false;
                itemSound.Play();
            }
        }
    }

    public bool checkMotoSierraEncendida()
    {
        return motoSierraEncendida;
    }
}

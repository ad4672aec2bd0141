/*
 * On click, activates every object in nivelPatchesToActivate and then deactivates every object in
 * nivelPatchesToDisactivate. An object in both lists ends up inactive because deactivation runs
 * second.
 */
using UnityEngine;

public class nivelPatchModify : MonoBehaviour
{

    public GameObject[] nivelPatchesToActivate;
    public GameObject[] nivelPatchesToDisactivate;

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
        if (nivelPatchesToActivate.Length > 0)
        {
            for (int i = 0; i < nivelPatchesToActivate.Length; i++)
            {
                nivelPatchesToActivate[i].SetActive(true);
            }
        }
        if (nivelPatchesToDisactivate.Length > 0)
        {
            for (int i = 0; i < nivelPatchesToDisactivate.Length; i++)
            {
                nivelPatchesToDisactivate[i].SetActive(false);
            }
        }
    }
}

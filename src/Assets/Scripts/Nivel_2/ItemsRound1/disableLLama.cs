using UnityEngine;

/// <summary>
/// Clicking stops every flame listed in llamas.
/// </summary>
public class disableLLama : MonoBehaviour
{
    public llamaController[] llamas;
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
        for (int i = 0; i < llamas.Length; i++)
        {
            llamas[i].StopLLama();
        }
    }
}

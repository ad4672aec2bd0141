using UnityEngine;

public class EnableLevels : MonoBehaviour
{
	public GameObject[] NivelesDesbloqueados;
	public GameObject[] NivelBloqueados;
	// Use this for initialization
	void Start ()
	{
		if (NivelesDesbloqueados.Length > 0) {
				int value = DataController.loadData ();
				// At most 5 levels are unlocked. Both arrays need at least that many entries, or
				// indexing throws.
				if (value > 5) {
						value = 5;
				}
				print (value);
				for (int i=0; i<value; i++) {
						NivelesDesbloqueados [i].SetActive (true);
						NivelBloqueados [i].SetActive (false);
				}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}

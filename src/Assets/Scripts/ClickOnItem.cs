using UnityEngine;

// On an inventory item: clicking it takes it in hand (selected) or puts it back.
public class ClickOnItem : MonoBehaviour
{
	public bool selected;

	void OnMouseDown()
	{
		select (!selected);
	}

	public void select(bool val)
	{
		selected = val;
	}
}

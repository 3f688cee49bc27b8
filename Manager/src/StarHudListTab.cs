using UnityEngine;

// One tab of a HUD list window: shows its selected or its unselected look.
public class StarHudListTab : MonoBehaviour
{
	public GameObject selectedGroup;
	public GameObject unselectedGroup;

	public void SelectTab()
	{
		Safe.SetActive(selectedGroup, true);
		Safe.SetActive(unselectedGroup, false);
	}

	public void UnselectTab()
	{
		Safe.SetActive(selectedGroup, false);
		Safe.SetActive(unselectedGroup, true);
	}
}

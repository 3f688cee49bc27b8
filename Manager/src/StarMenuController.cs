using UnityEngine;

// A menu screen made of named sub-menus: LoadMenu shows the one named by the key, hides the one shown
// before, and hands it the setup string (e.g. the sticker category to list).
public class StarMenuController : MonoBehaviour
{
	public GameObject[] menus;

	protected GameObject currentMenu;

	public virtual void LoadMenu(string menuKey, string setupString = null)
	{
		GameObject nextMenu = null;
		for (int i = 0; i < menus.Length; i++)
		{
			if (menus[i] != null && menus[i].name == menuKey)
			{
				nextMenu = menus[i];
				break;
			}
		}
		if (nextMenu == null)
		{
			Debug.LogWarning("No menu named " + menuKey);
			return;
		}
		if (currentMenu != null && currentMenu != nextMenu)
		{
			currentMenu.SetActive(false);
		}
		currentMenu = nextMenu;
		currentMenu.SetActive(true);
		currentMenu.SendMessage("SetupMenu", setupString, SendMessageOptions.DontRequireReceiver);
	}
}

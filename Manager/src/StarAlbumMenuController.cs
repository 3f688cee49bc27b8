using gtUnity.Objects;
using System.Collections.Generic;
using UnityEngine;

// The menus of the album maker. Each menu loaded over another remembers it, with its setup
// string, for LoadPreviousMenu; LoadDefaultMenu goes back to the main decoration menu.
public class StarAlbumMenuController : StarMenuController
{
	public StarAlbumEditor albumEditor;
	public string defaultMenuKey = "add_design";

	private Stack<KeyValuePair<string, string>> m_PreviousMenus = new Stack<KeyValuePair<string, string>>();
	private string m_CurrentSetupString;

	public static StarAlbumMenuController Instance
	{
		get { return gtStaticComponent<StarAlbumMenuController>.Instance; }
	}

	public static bool Exists()
	{
		return gtStaticComponent<StarAlbumMenuController>.Exists();
	}

	// A key with no menu changes nothing.
	public override void LoadMenu(string menuKey, string setupString = null)
	{
		GameObject previousMenu = currentMenu;
		string previousSetupString = m_CurrentSetupString;

		base.LoadMenu(menuKey, setupString);
		if (currentMenu == null || currentMenu.name != menuKey)
			return;

		if (previousMenu != null && previousMenu != currentMenu)
			m_PreviousMenus.Push(new KeyValuePair<string, string>(previousMenu.name, previousSetupString));
		m_CurrentSetupString = setupString;
	}

	public void LoadDefaultMenu(string setupString)
	{
		LoadMenu(defaultMenuKey, setupString);
	}

	// With no menu before, the current one stays.
	public void LoadPreviousMenu()
	{
		if (m_PreviousMenus.Count == 0)
			return;

		KeyValuePair<string, string> previous = m_PreviousMenus.Pop();
		base.LoadMenu(previous.Key, previous.Value);
		m_CurrentSetupString = previous.Value;
	}
}

using System.Collections.Generic;
using UnityEngine;

// The record label (guild) screen: the main menu with its lists, and one popup at a time over it,
// loaded by name from HudPrefab/Guilds/ (MenuJoinOrCreate, MenuCreateGuild, MenuProfilePopup, ...).
public class StarGuildsMenu : MonoBehaviour
{
	public GuildMainMenu MainMenu;

	private List<GameObject> m_Popups = new List<GameObject>();

	private static StarGuildsMenu s_Instance = null;

	public static StarGuildsMenu Instance
	{
		get { return s_Instance; }
	}

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
			s_Instance = null;
	}

	public void CloseGuildsMenu()
	{
		HidePopups(false);
		Destroy(gameObject);
	}

	/// <summary>
	/// Replaces the popup that is up with the named one; prm goes to its OnStartPopup (a
	/// GuildMainMenu.Member, a GuildMenuCreateGuild.Init, or null).
	/// </summary>
	public void ShowPopup(string popupName, object prm = null)
	{
		HidePopups(false);

		GameObject prefab = Resources.Load<GameObject>("HudPrefab/Guilds/" + popupName);
		if (prefab == null)
		{
			Debug.LogWarning("No guild popup named " + popupName);
			return;
		}
		GameObject popup = Instantiate(prefab);
		popup.transform.SetParent(transform, false);
		popup.transform.SetAsLastSibling();
		m_Popups.Add(popup);

		GuildPopupMenuBase menu = popup.GetComponentInChildren<GuildPopupMenuBase>(true);
		if (menu != null)
			menu.OnStartPopup(prm);
	}

	/// <summary>
	/// Closes the popups; with showMainMenu the main menu comes back up as well.
	/// </summary>
	public void HidePopups(bool showMainMenu)
	{
		foreach (GameObject popup in m_Popups)
		{
			if (popup != null)
				Destroy(popup);
		}
		m_Popups.Clear();

		if (showMainMenu)
			ShowMainMenu();
	}

	/// <summary>
	/// Shows the main menu of the player's label; without a label there is nothing to show, so the
	/// whole screen closes.
	/// </summary>
	public void ShowMainMenu()
	{
		HidePopups(false);

		if (string.IsNullOrEmpty(StarPlayerInfo.Instance.m_GuildId) || MainMenu == null)
		{
			CloseGuildsMenu();
			return;
		}
		MainMenu.gameObject.SetActive(true);
	}
}

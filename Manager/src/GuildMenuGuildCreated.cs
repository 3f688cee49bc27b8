/*
 * A confirmation popup whose OK button returns to the guilds main menu.
 */
using UnityEngine;

public class GuildMenuGuildCreated : GuildPopupMenuBase
{
	public void OnOkClick()
	{
		StarGuildsMenu.Instance.ShowMainMenu();
	}
}

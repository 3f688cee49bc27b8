using UnityEngine;
using AppProtos;
using gtUnity.Manager;
using gtUnity;

public class StarGuildsManager : MonoBehaviour 
{
	public void OnNotification_Application(NotificationUserGuildApply notification)
	{
	}

	/// <summary>
	/// Refreshes the member list when the guild changes, but only while the guild main menu exists.
	/// </summary>
	public static void OnNotification_GuildUpdate(NotificationUserGuildUpdate notification)
	{
		if(StarGuildsMenu.Instance != null && StarGuildsMenu.Instance.MainMenu != null)
			StarGuildsMenu.Instance.MainMenu.TriggerMembersRefresh();
	}

	/// <summary>
	/// Saves the guild the player joined; the notice names it by its id.
	/// </summary>
	public static void OnNotification_GuildJoined(NotificationUserGuildJoined notification)
	{
		StarPlayerInfo.Instance.m_GuildId = notification.guildName;
	}
}

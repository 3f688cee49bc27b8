using UnityEngine;

// The multiplayer chat's side on the game manager: it puts the player into the chat rooms of the
// scene's chat window. After a record label is made, the label's room is joined.
public class StarChatManager : MonoBehaviour
{
	public static StarChatManager Instance
	{
		get
		{
			return StarGameManager.Instance != null ? StarGameManager.Instance.GetComponent<StarChatManager>() : null;
		}
	}

	/// <summary>
	/// Leaves the label room the window was in, with its messages, and joins the room of the
	/// player's label, named by the label's id.
	/// </summary>
	public void JoinNewGuildRoom()
	{
		string guildId = StarPlayerInfo.Instance.m_GuildId;
		if (string.IsNullOrEmpty(guildId))
			return;

		GameObject chatWindow = GameObject.Find("SceneHudCanvas/ChatWindow");
		StarMPChatWindow window = chatWindow != null ? chatWindow.GetComponent<StarMPChatWindow>() : null;
		if (window == null)
			return;

		ChatRoom room = window.labelRoom;
		if (room.IsInRoom())
			room.OnLeftRoom();
		room.ClearMessages();
		room.ResetPreviousMessageCount();
		room.OnJoinRoom(guildId);
	}
}

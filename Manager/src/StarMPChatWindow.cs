using UnityEngine;

// The multiplayer chat window over the scene HUD, with a tab for each channel: ToggleOn opens it,
// ChangeTabs_Label shows the record label's channel.
public class StarMPChatWindow : MonoBehaviour
{
	public GameObject windowRoot;
	public StarHudListTab globalTab;
	public StarHudListTab labelTab;

	public ChatRoom globalRoom = new ChatRoom(EChatType.Global);
	public ChatRoom labelRoom = new ChatRoom(EChatType.Label);
	public ChatRoom currentRoom;

	public void ToggleOn()
	{
		Safe.SetActive(windowRoot != null ? windowRoot : gameObject, true);
		if (currentRoom == null)
			ChangeTabs(globalRoom, globalTab, labelTab);
	}

	public void ChangeTabs_Label()
	{
		ChangeTabs(labelRoom, labelTab, globalTab);
	}

	private void ChangeTabs(ChatRoom room, StarHudListTab selected, StarHudListTab other)
	{
		currentRoom = room;
		room.UpdateMessageCount();
		if (selected != null)
			selected.SelectTab();
		if (other != null)
			other.UnselectTab();
	}
}

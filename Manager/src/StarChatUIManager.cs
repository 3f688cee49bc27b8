using gtUnity.Manager;
using gtUnity.Objects;

// The chat windows of the scene. What they offer hangs on the game's variables, so whatever
// changes those (a finished project, a new guest, a review read, a quest) asks for a refresh:
// the windows listen on the game manager's events for EChatUI_Type.RefreshChatWindows.
public class StarChatUIManager : gtSingleton<StarChatUIManager>
{
	public enum EChatUI_Type
	{
		RefreshChatWindows
	}

	public void RefreshChatWindows()
	{
		if (StarGameManager.Instance != null)
		{
			StarGameManager.Instance.EventHandler.RaiseEvent(EChatUI_Type.RefreshChatWindows);
		}
	}

	// Quest event "refresh_chats".
	public static void refreshChats(QuestEventData eventData)
	{
		if (Exists())
		{
			Instance.RefreshChatWindows();
		}
	}
}

using gtUnity.Manager;
using UnityEngine;

// The travel window: a button for each location the player can go to.
public class StarTravelWindow : MonoBehaviour
{
	public NavigationButton[] locationButtons;

	private static StarTravelWindow s_Instance;

	void Awake()
	{
		s_Instance = this;
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	/// <summary> Quest event: the locations that a quest unlocked show up in the window. </summary>
	public static void refreshTravelWindow(QuestEventData eventData)
	{
		if (s_Instance != null)
		{
			NavigationButton.RefreshAllNavButtons();
		}
	}
}

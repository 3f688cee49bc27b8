using gtUnity.Objects;
using gtUnity.Manager;
using UnityEngine;

// The travel window: a button (NavigationButton) for each location the player can go to.
public class StarTravelWindow : MonoBehaviour
{
	private static StarTravelWindow Instance
	{
		get { return gtStaticComponent<StarTravelWindow>.Instance; }
	}

	/// <summary> Quest event: the locations that a quest unlocked show up in the window. </summary>
	public static void refreshTravelWindow(QuestEventData eventData)
	{
		if (Instance != null)
		{
			NavigationButton.RefreshAllNavButtons();
		}
	}
}

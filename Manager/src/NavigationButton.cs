using System.Collections.Generic;
using UnityEngine;
using gtUnity;

/// <summary>
/// An entrance of a scene to another scene. It shows only while its unlock variable is set (always
/// with none); the quest event refresh_entrances checks them all again after quests change it.
/// </summary>
public class NavigationButton : MonoBehaviour
{
	public string sceneName;
	public string unlockVar;

	private static List<NavigationButton> s_Buttons = new List<NavigationButton>();

	void Awake()
	{
		s_Buttons.Add(this);
		Refresh();
	}

	void OnDestroy()
	{
		s_Buttons.Remove(this);
	}

	private void Refresh()
	{
		gameObject.SetActive(string.IsNullOrEmpty(unlockVar) || gtVariableTable.GetValue(unlockVar) != 0);
	}

	// Also sent by the tutorial pointer when the player taps the button it points at.
	public void OnClick()
	{
		StarGameManager.StartSceneTransition(sceneName);
	}

	public static void RefreshAllNavButtons()
	{
		foreach (NavigationButton button in s_Buttons)
		{
			button.Refresh();
		}
	}
}

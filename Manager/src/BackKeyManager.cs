using System;
using System.Collections.Generic;
using UnityEngine;

// The Android back key (Escape): the newest open window that registered gets it; while the loading
// screen shows it quits the game.
public class BackKeyManager : MonoBehaviour
{
	private static BackKeyManager s_Instance;

	private List<KeyValuePair<GameObject, Action>> m_Stack = new List<KeyValuePair<GameObject, Action>>();

	public bool IsLoadingScreenActive;

	public static BackKeyManager Instance
	{
		get
		{
			return s_Instance;
		}
	}

	// Called each time the load scene starts; the manager is made once and kept across scenes.
	public static void Init()
	{
		if (s_Instance != null)
		{
			return;
		}
		GameObject managerObject = new GameObject("BackKeyManager");
		DontDestroyOnLoad(managerObject);
		s_Instance = managerObject.AddComponent<BackKeyManager>();
	}

	public void AddToStack(GameObject window, Action onBack)
	{
		m_Stack.Add(new KeyValuePair<GameObject, Action>(window, onBack));
	}

	public void RemoveFromStack(GameObject window)
	{
		m_Stack.RemoveAll(entry => entry.Key == window);
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			OnBackKey();
		}
	}

	private void OnBackKey()
	{
		if (IsLoadingScreenActive)
		{
			Application.Quit();
			return;
		}
		// Windows destroyed without unregistering drop out; hidden ones are passed over.
		m_Stack.RemoveAll(entry => entry.Key == null);
		for (int i = m_Stack.Count - 1; i >= 0; i--)
		{
			if (m_Stack[i].Key.activeInHierarchy)
			{
				m_Stack[i].Value();
				return;
			}
		}
	}
}

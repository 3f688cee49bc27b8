using UnityEngine;

/// <summary>
/// The HUD phone on which chats come in as calls. While a call is on (m_InPhoneCall), nothing
/// else pops up over it: the fan posts of StarHudTweeter wait.
/// </summary>
public class StarPhoneChatWindow : MonoBehaviour
{
	public static StarPhoneChatWindow Instance { get; private set; }

	public bool m_InPhoneCall = false;

	void Awake()
	{
		if (Instance == null)
		{
			Instance = this;
		}
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}
}

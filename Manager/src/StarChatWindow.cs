using UnityEngine;

/// <summary>
/// The chat window at an anchor of a scene, which opens the chats of whoever stands there.
/// m_HasChar is set once an NPC stands at the anchor.
/// </summary>
public class StarChatWindow : MonoBehaviour
{
	public bool m_HasChar = false;
}

using UnityEngine;
using UnityEngine.UI;

// The bottom-right HUD buttons: the contacts button's badge shows how many inbox messages wait.
public class StarBottomRightHud : MonoBehaviour
{
	public GameObject inboxBadge;
	public Text inboxCountText;

	void Start()
	{
		UpdateNotifications();
	}

	public void UpdateNotifications()
	{
		int count = NetworkManager.Instance != null ? NetworkManager.Instance.userInfo.userInbox.Count : 0;
		Safe.SetActive(inboxBadge, count > 0);
		Safe.SetText(inboxCountText, count.ToString());
	}
}

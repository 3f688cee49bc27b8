using UnityEngine;
using UnityEngine.UI;
using gtUnity;

// Another player's profile page over the album feed: their name and guild; the back key closes it.
public class StarProfilePage : MonoBehaviour
{
	public GameObject page;
	public Text userNameText;
	public Text guildText;

	// The guild is known when the player's base info was fetched before.
	public void InitializeProfile(string userName, string userID)
	{
		userNameText.text = userName;

		AppProtos.UserBaseInfo userBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(userID);
		if (userBaseInfo != null && !string.IsNullOrEmpty(userBaseInfo.guildName))
			guildText.text = userBaseInfo.guildName;
		else
			guildText.text = gtVariableTable.GetString("general_no_label");
	}

	public void Open()
	{
		page.SetActive(true);
		BackKeyManager.Instance.AddToStack(page, Close);
	}

	public void Close()
	{
		page.SetActive(false);
		BackKeyManager.Instance.RemoveFromStack(page);
	}
}

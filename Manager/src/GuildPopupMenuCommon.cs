/*
 * Registers a back-key handler for a guild popup while it is enabled and removes it when the popup
 * is disabled. The handler is picked by the object's name prefix: three named popups route to
 * their menu's OK or cancel method, PopupDialog_Guild gets none here, and any other popup closes
 * through OnCloseClick.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuildPopupMenuCommon : MonoBehaviour 
{
	public void OnCloseClick()
	{
		if(StarGuildsMenu.Instance != null)
			StarGuildsMenu.Instance.HidePopups(true);
	}
	
	void OnEnable()
	{
		if(gameObject.name.StartsWith("MenuGuildCreated"))
			BackKeyManager.Instance.AddToStack(gameObject, transform.Find("Frame/MenuGuildCreated").GetComponent<GuildMenuGuildCreated>().OnOkClick);
		else if(gameObject.name.StartsWith("MenuPickNewCEO"))
			BackKeyManager.Instance.AddToStack(gameObject, transform.Find("Frame/MenuPickNewCEO").GetComponent<GuildMenuPickNewCEO>().OnCancelClick);
		else if(gameObject.name.StartsWith("MenuProfilePopup"))
			BackKeyManager.Instance.AddToStack(gameObject, transform.Find("Frame/MenuProfilePopup").GetComponent<GuildMenuProfilePopup>().OnCancelClick);
		else if(gameObject.name.StartsWith("PopupDialog_Guild"))
		{
		}
		else
			BackKeyManager.Instance.AddToStack(gameObject, OnCloseClick);
	}
	
	void OnDisable()
	{
		BackKeyManager.Instance.RemoveFromStack(gameObject);
	}
}

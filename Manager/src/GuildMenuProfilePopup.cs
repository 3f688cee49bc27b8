/*
 * Shows a guild member's name and a friend-request prompt, and sends the friend invite.
 * OnStartPopup fills the texts from the member passed in. OnAddFriendClick sends the invite and
 * reacts in its callbacks, which check dialogIsGone so they touch no UI after this object is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using AppProtos;

public class GuildMenuProfilePopup : GuildPopupMenuBase 
{
	public Text TitleText;
	public Text BodyText;
	
	public Button AddFriendButton = null;
	
	private GuildMainMenu.Member member = null;
	private bool dialogIsGone = false;
	
	public override void OnStartPopup(object prm)
	{
		// Any parameter that is not a Member leaves the texts unchanged.
		member = prm as GuildMainMenu.Member;
		if(member == null)
			return;
		
		if(TitleText != null)
			TitleText.text = member.member.name.Replace(":", " ");
		if(BodyText != null)
		{
			string bodyTemplate = gtUnity.gtVariableTable.GetString("guilds_send_friend_request");
			BodyText.text = string.Format(bodyTemplate, member.member.name.Replace(":", " "));
		}
	}

	void OnDestroy()
	{
		dialogIsGone = true;
	}

	public void OnCancelClick()
	{
		StarGuildsMenu.Instance.HidePopups(false);
	}
	public void OnAddFriendClick()
	{
		// The button stays disabled during the request; only the failure callback enables it
		// again, while success hides the popups.
		if (AddFriendButton != null)
			AddFriendButton.interactable = false;
		
		StarNoticeProcess.NotificationFriendInvite(member.member.zenmetorId, AppProtos.SourceType.ORIGINAL, delegate(RestNotice notice)
			{
				if(!dialogIsGone)
				{
					string header = gtUnity.gtVariableTable.GetStringWithFailedLoc("friend_invite_has_been_sent_title");
					string subheader = gtUnity.gtVariableTable.GetStringWithFailedLoc("friend_invite_has_been_sent");
					
					PopupDialog.DoDialog(header, subheader, alternatePrefabToLoad: "HudPrefab/Guilds/PopupDialog_Guild");
					StarGuildsMenu.Instance.HidePopups(false);

				}
			}
			,
			delegate(Error error)
			{
				if(!dialogIsGone)
				{
					if (AddFriendButton != null)
						AddFriendButton.interactable = true;
					
					string header = gtUnity.gtVariableTable.GetStringWithFailedLoc("friend_invite_failed_title");
					string subheader = gtUnity.gtVariableTable.GetStringWithFailedLoc("friend_invite_failed_body");
					
					PopupDialog.DoDialog(header, subheader, alternatePrefabToLoad: "HudPrefab/Guilds/PopupDialog_Guild");
				}
			}, false);
		
		// Logged right after the invite is started, whatever its outcome.
		StarAnalyticsEvents.FriendInviteEvent("PROFILE_PAGE");
	}
}

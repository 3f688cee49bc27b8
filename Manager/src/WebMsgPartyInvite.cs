/*
 * Web message for a party invite in which a friend asks for a consumable. When an original invite
 * is accepted, the player sees a confirmation dialog and the requested consumable is spawned as a
 * reward at the main camera's position. A follow-up notification then goes back to the friend, and
 * analytics record how much time is left. Other ack types and follow-up messages go only through
 * the base handling.
 */
using System;
using AppProtos;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

public class WebMsgPartyInvite : WebInboxMessage
{
	#region MESSAGE INFO
	public SourceType SourceType {get; private set;}
	public string FriendZenmetorID {get; private set;}
	public string FriendUserName {get; private set;}
	/// <summary>
	/// Converted by StarConsumableManager.GetConsumableCurrencyName into a currency name such as
	/// "perfume_date" when the reward is granted. None gives an empty name.
	/// </summary>
	public StarConsumableManager.ConsumableType RequestedConsumable {get; private set;}
	#endregion



	#region CONSTRUCTION
	public WebMsgPartyInvite(StarConsumableManager.ConsumableType requestedConsumable, SourceType sourceType, string messageID, string friendZenmetorID, string friendUserName, long dateCreated)
		: base( AckEntry.NotificationType.NotificationUserPartyInvite, messageID, "inbox_body_user_party_invite_" + sourceType.ToString(), null, "inbox_title_user_party_invite_" + sourceType.ToString(), dateCreated )
	{
		SourceType		   = sourceType;
		FriendZenmetorID		   = friendZenmetorID;
		FriendUserName	   = friendUserName;
		RequestedConsumable = requestedConsumable;
	}
	#endregion



	#region WEB RESPONSE OVERRIDES
	protected override void AckSuccess( RestAck restAck )
	{
		AckEntry.AckType ackType = restAck.PayloadSent.ackEntries[0].ack;

		if ( ackType == AckEntry.AckType.ACCEPTED )
		{
			// confirm
			if ( (SourceType == SourceType.ORIGINAL) )
			{
				// 1) Show dialog that the request was accepted
				gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog( gtVariableTable.GetString("consumable_request_accepted_title"), gtVariableTable.GetString( "consumable_request_accepted_body" ) );
				gtStaticComponent<StarDialogManager>.Instance.Show();

				// 2) award the requested consumable
				UnityEngine.Vector2 screenCenterPosition = new UnityEngine.Vector2( UnityEngine.Camera.main.transform.position.x, UnityEngine.Camera.main.transform.position.y );
				string currencyName = StarConsumableManager.GetConsumableCurrencyName( RequestedConsumable );
				StarAnalyticsEvents.ItemSourceEvent("consumable",
													"game",
													"party_guest",
													currencyName,
													1,
													"player");

				gtStaticComponent<gtRewardManager>.Instance.GenerateReward( screenCenterPosition, currencyName, 1 );

				// The follow-up carries the same consumable back to the friend.
				StarNoticeProcess.NotificationPartyInvite( SourceType.FOLLOWUP, FriendZenmetorID, RequestedConsumable );

				// Milliseconds since the message was created. For a message two hours old, diff /
				// 1000 gives 7200 seconds, which is subtracted from secondsIn8hrs. The result goes
				// negative once the message is older than that span.
				long diff = gtHelpers.GetCurrentTimeMilliSeconds() - DateCreated;
				int timeLeft = (int)HousePartyInviteButton.secondsIn8hrs - (int)(diff / 1000);

				StarAnalyticsEvents.ConsumableAcceptedEvent(StarConsumableManager.GetConsumableCurrencyName(RequestedConsumable),FriendZenmetorID,timeLeft);
				
			}
		}

		base.AckSuccess( restAck );
	}
	#endregion



	#region DESCRIPTION ACCESS
	public override string LocalizedButtonText( int index )
	{
		// The button tags include the source type, as with friend invites.
		string buttonLocTag = msgType.ToString() + "_button_" + SourceType.ToString() + "_" + index;
		return gtUnity.gtVariableTable.GetStringWithFailedLoc( buttonLocTag );
	}



	public override string LocalizedBody
	{
		get
		{
			string localizedMessage = base.LocalizedBody;

			if ( !string.IsNullOrEmpty( localizedMessage ) )
			{
				// Only the friend's name is filled in. The requested consumable does not appear in
				// the body.
				localizedMessage = localizedMessage.Replace( "%friend_user_name%", FriendUserName );
			}

			return localizedMessage;
		}
	}
	#endregion
}

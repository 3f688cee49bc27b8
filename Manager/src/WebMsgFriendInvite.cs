/*
 * Web message for a friend invite, whose loc tags and buttons depend on whether it is the original
 * invite or a follow-up. Accepting an original invite adds the friend locally and sends a
 * follow-up notification back. The ack type is read from the request that was sent.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AppProtos;
using gtUnity.Objects;
using gtUnity;

public class WebMsgFriendInvite : WebInboxMessage
{
  #region MESSAGE INFO
  public SourceType SourceType { get; private set; }
  public string FriendZenmetorID { get; private set; }
  public string FriendUserName { get; private set; }
  #endregion



  #region CONSTRUCTION
  public WebMsgFriendInvite(SourceType sourceType, string messageID, string friendZenmetorID, string friendUserName, long dateCreated)
    : base(AckEntry.NotificationType.NotificationUserFriendInvite, messageID, "inbox_body_user_friend_invite_" + sourceType.ToString(), null, "inbox_title_user_friend_invite_" + sourceType.ToString(), dateCreated)
  {
    SourceType = sourceType;
    FriendZenmetorID = friendZenmetorID;
    FriendUserName = friendUserName;
  }
  #endregion



  #region WEB RESPONSE OVERRIDES
  protected override void AckSuccess(RestAck restAck)
  {
    // Relies on the RestAck passed from the server path, and reads the ack type of the first entry
    // only.
    AckEntry.AckType ackType = restAck.PayloadSent.ackEntries[0].ack;

    if (ackType == AckEntry.AckType.ACCEPTED)
    {
      //confirm, add friend, server already added me to theirs
      if ((SourceType == SourceType.ORIGINAL))
      {

        
        StarPlayerInfo.Instance.AddLocalFriendPlayerId(FriendZenmetorID);

        StarNoticeProcess.NotificationFriendInvite(FriendZenmetorID, AppProtos.SourceType.FOLLOWUP, null, null);

        // Also takes the friend off the local unfriend list.
        StarPlayerInfo.Instance.m_Unfriends.Remove(FriendZenmetorID);
        StarAnalyticsEvents.FriendAcceptEvent();

      }
    }
    else
    {
      // Any ack type other than ACCEPTED is counted as a decline, whatever the source type.
      StarAnalyticsEvents.FriendDeclineEvent();
    }

    base.AckSuccess(restAck);
  }
  #endregion



  #region DESCRIPTION ACCESS
  public override string LocalizedButtonText(int index)
  {
    // For example, "<type name>_button_ORIGINAL_0".
    string buttonLocTag = msgType.ToString() + "_button_" + SourceType.ToString() + "_" + index;
    return gtVariableTable.GetStringWithFailedLoc(buttonLocTag);
  }



  public override string LocalizedBody
  {
    get
    {
      string localizedMessage = base.LocalizedBody;

      if (!string.IsNullOrEmpty(localizedMessage))
      {
        localizedMessage = localizedMessage.Replace("%friend_user_name%", FriendUserName);
      }

      return localizedMessage;
    }
  }
  #endregion
}

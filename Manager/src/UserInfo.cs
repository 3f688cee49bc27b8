using System.Collections.Generic;
using AppProtos;

/// <summary>
/// What the server has told the client about its user: who it is and its friends, the inbox, and
/// the albums shared with it that wait in the album feed. A notification stays on the server until
/// acked, so one that is here already is not added again.
/// </summary>
public class UserInfo
{
    public class User
    {
        public string zenmetorId = string.Empty;
        public List<string> friends = new List<string>();
    }

    public User m_User = new User();

    public List<InboxMessage> userInbox = new List<InboxMessage>();

    public LinkedList<AlbumFeedMsg> albumMsgs = new LinkedList<AlbumFeedMsg>();

    public AlbumFeedMsg FindAlbumFeedMessage(string albumId)
    {
        foreach (AlbumFeedMsg albumMsg in albumMsgs)
        {
            if (albumMsg.albumID == albumId)
                return albumMsg;
        }
        return null;
    }

    /// <summary>
    /// Friend and party invites and gifts go to the inbox, shared albums (one entry per album) to the
    /// album feed. An unfriend notice is not shown: the friend is dropped and the notice acked.
    /// </summary>
    public void AddNotifications(SyncResponse syncResponse)
    {
        if (syncResponse.friendsOnlineStatus.Count > 0)
        {
            m_User.friends.Clear();
            foreach (FriendsOnlineStatus friend in syncResponse.friendsOnlineStatus)
            {
                m_User.friends.Add(friend.zenmetorId);
                // The server lists whom it made a friend (an invite accepted); one the player unfriended stays away.
                if (!StarPlayerInfo.Instance.m_Unfriends.Contains(friend.zenmetorId))
                    StarPlayerInfo.Instance.AddLocalFriendPlayerId(friend.zenmetorId);
            }
        }

        foreach (NotificationUserFriendInvite invite in syncResponse.notificationUserFriendInvites)
        {
            if (invite.unfriend)
            {
                StarPlayerInfo.Instance.RemoveFriend(invite.senderId);
                StarAckProcess.AckMessage(invite.id, AckEntry.NotificationType.NotificationUserFriendInvite);
            }
            else if (!userInbox.Exists(x => x.msgID == invite.id))
            {
                userInbox.Add(new WebMsgFriendInvite(invite.source, invite.id, invite.senderId, invite.senderName, invite.dateCreated));
            }
        }

        foreach (NotificationUserPartyInvite invite in syncResponse.notificationUserPartyInvites)
        {
            if (!userInbox.Exists(x => x.msgID == invite.id))
                userInbox.Add(new WebMsgPartyInvite((StarConsumableManager.ConsumableType)invite.choice, invite.source, invite.id, invite.senderId, invite.senderName, invite.dateCreated));
        }

        foreach (NotificationUserGiftGive gift in syncResponse.notificationUserGiftGives)
        {
            if (gift.giftIds.Count > 0 && !userInbox.Exists(x => x.msgID == gift.id))
                userInbox.Add(GiftMessage(gift));
        }

        // The saved vote messages not yet acknowledged.
        foreach (PlayerSave.SongVoteReceivedMessage vote in StarPlayerInfo.Instance.SongVoteReceivedMessages)
        {
            ClientMsgVotesReceived message = new ClientMsgVotesReceived(new SongVoteReceivedMessageSaveData(vote));
            if (!vote.acknowledged && !userInbox.Exists(x => x.msgID == message.msgID))
                userInbox.Add(message);
        }

        // Guild notices go to the guild manager and are acked: an update refreshes the guild
        // screen, a joined notice saves the guild.
        foreach (NotificationUserGuildUpdate update in syncResponse.notificationUserGuildUpdate)
        {
            StarGuildsManager.OnNotification_GuildUpdate(update);
            StarAckProcess.AckMessage(update.id, AckEntry.NotificationType.NotificationUserGuildUpdate);
        }
        foreach (NotificationUserGuildJoined joined in syncResponse.notificationUserGuildJoined)
        {
            StarGuildsManager.OnNotification_GuildJoined(joined);
            StarAckProcess.AckMessage(joined.id, AckEntry.NotificationType.NotificationUserGuildJoined);
        }

        foreach (NotificationUserAlbumBroadcast broadcast in syncResponse.notificationUserAlbumBroadcasts)
        {
            foreach (string albumId in broadcast.albumIds)
            {
                bool known = false;
                foreach (AlbumFeedMsg albumMsg in albumMsgs)
                    known |= albumMsg.msgID == broadcast.id && albumMsg.albumID == albumId;

                if (!known)
                    albumMsgs.AddLast(new AlbumFeedMsg(broadcast.id, broadcast.senderId, albumId, AlbumFeedMsg.DeliveryType.ServerMessage));
            }
        }
    }

    /// <summary>
    /// A gift item of "currency:amount" (a currency of the game) credits the amount; any other item is
    /// the clothing "slot:record[:subrecord]", the first with the style points the gift brings as the
    /// notice's title. The gift's further items are granted with the first.
    /// </summary>
    static InboxMessage GiftMessage(NotificationUserGiftGive gift, int item = 0)
    {
        string giftId = gift.giftIds[item];
        int colon = giftId.IndexOf(':');
        string first = colon < 0 ? giftId : giftId.Substring(0, colon);
        string rest = colon < 0 ? string.Empty : giftId.Substring(colon + 1);
        List<string> bodyParams = new List<string> { gift.senderName };
        int amount;
        InboxMessage message;
        if (System.Array.IndexOf(gtUnity.Manager.gtGameManager.instance.currencyTypes, first) >= 0 && int.TryParse(rest, out amount))
            message = new WebMsgCurrencyGift(AckEntry.NotificationType.NotificationUserGiftGive, gift.id, "inbox_body_currency_gift", bodyParams, "inbox_title_currency_gift", first, amount, gift.dateCreated);
        else
            message = new WebMsgClothingGift(AckEntry.NotificationType.NotificationUserGiftGive, gift.id, "inbox_body_gift", bodyParams, "inbox_title_gift", first, rest, gift.dateCreated);
        int stylePoints;
        if (item == 0 && message is WebMsgClothingGift && int.TryParse(gift.title, out stylePoints))
            message.AddExtraParam("stylePoints", stylePoints);
        if (item + 1 < gift.giftIds.Count)
            message.AddExtraParam("nextItem", GiftMessage(gift, item + 1));
        return message;
    }
}

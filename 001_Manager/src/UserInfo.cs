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
    /// Friend and party invites go to the inbox, shared albums (one entry per album) to the album
    /// feed. An unfriend notice is not shown: the friend is dropped and the notice acked.
    /// </summary>
    public void AddNotifications(SyncResponse syncResponse)
    {
        if (syncResponse.friendsOnlineStatus.Count > 0)
        {
            m_User.friends.Clear();
            foreach (FriendsOnlineStatus friend in syncResponse.friendsOnlineStatus)
                m_User.friends.Add(friend.zenmetorId);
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
}

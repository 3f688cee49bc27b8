/*
 * Sends notices from one booted player to a second logged-in player and checks what arrives on the
 * receiving side. That is read either from the client's inbox and album feed after Sync, or from
 * the raw ServerSync reply. Use switches which client is acting, so each test's sender and
 * receiver steps are split by it. Failures are forced with an unknown player or message id.
 * Several tests check that the process stays InProgress until the failure dialog's button is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppProtos;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Notices one player sends another (C20-C24) and the acks of what arrives (I2, I3): what the
    // receiver's client gets by /api/sync is the check.
    public class NoticeJobsTests : ServerJobsBase
    {
        [Fact]
        public void C20_GiftQueue_SendsTheHeadEveryTenSeconds_DropsAGiftToAnUnknownPlayer()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2");
            // The gift queue lives on the player info, so its count shows what is still waiting to
            // go out.
            StarNoticeProcess notices = StarGameManager.Instance.GetComponent<StarNoticeProcess>();
            List<PlayerSave.GiftToSend> queue = StarPlayerInfo.Instance.m_GiftsToSend;

            // The gift to nobody is dropped from the queue, so only the friend's entry is left
            // once the wait ends.
            notices.SendGiftsToPlayer("nobody", new List<string> { "hat_1" }, 5);
            notices.SendGiftsToPlayer(friend.Id, new List<string> { "shirt_2", "shoes_3" }, 25000);
            Run(() => queue.Count == 1);
            Assert.Equal(friend.Id, queue[0].targetZenmetorId);
            // Nine seconds of frames at 30 a second: the head is not sent yet, so one gift
            // remains; it goes within two more seconds, matching a ten-second interval.
            UnityHost.RunFrames(9 * 30);
            Assert.Single(queue);
            Run(() => queue.Count == 0, 2 * 30);

            Use(friend);
            NotificationUserGiftGive gift = Assert.Single(ServerSync().notificationUserGiftGives);
            Assert.Equal(me.Id, gift.senderId);
            Assert.Equal(new[] { "shirt_2", "shoes_3" }, gift.giftIds);
            // The 25000 passed in arrives as the title "10000".
            Assert.Equal("10000", gift.title);
        }

        [Fact]
        public void C21_FriendInviteAndUnfriend_ReachTheOtherPlayer_SelfInviteIsRefused()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2");

            // The invite shows its confirmation dialog at once; its button is pressed before the
            // friend's side is checked.
            StarNoticeProcess.NotificationFriendInvite(friend.Id, SourceType.ORIGINAL);
            Assert.Equal("Your friend request was sent.", DialogText());
            PressDialogButton();
            Use(friend);
            Sync();
            WebMsgFriendInvite invite = Assert.IsType<WebMsgFriendInvite>(Assert.Single(friend.Info.userInbox));
            Assert.Equal(me.Id, invite.FriendZenmetorID);
            Assert.Equal(SourceType.ORIGINAL, invite.SourceType);

            // The friend unfriends me: my next sync drops them and acks the notice.
            StarNoticeProcess.NotificationFriendInvite(me.Id, SourceType.FOLLOWUP, null, null, true);
            Run(() => !StarNoticeProcess.InProgress);
            Use(me);
            StarPlayerInfo.Instance.AddLocalFriendPlayerId(friend.Id);
            Sync();
            Assert.DoesNotContain(friend.Id, StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
            Assert.Contains(friend.Id, StarPlayerInfo.Instance.m_Unfriends);
            Assert.Empty(me.Info.userInbox);
            // The ack goes out a few frames after the sync, so the server's invite list is read
            // after three frames.
            UnityHost.RunFrames(3);
            Assert.Empty(ServerSync().notificationUserFriendInvites);

            // Inviting oneself is refused with a dialog before any request, so InProgress stays
            // false.
            StarNoticeProcess.NotificationFriendInvite(me.Id, SourceType.ORIGINAL);
            Assert.Equal("You can't add yourself as a friend.", DialogText());
            Assert.False(StarNoticeProcess.InProgress);
        }

        [Fact]
        public void C22_AlbumBroadcast_ReachesOtherPlayersFeedDatedInMilliseconds()
        {
            Client me = Boot();
            Client fan = LogInOther("device-2");

            StarNoticeProcess.NotificationUserAlbumBroadcast("album-1", "Neon Nights");
            Run(() => !StarNoticeProcess.InProgress);
            Use(fan);
            Sync();
            AlbumFeedMsg shared = Assert.Single(fan.Info.albumMsgs);
            Assert.Equal("album-1", shared.albumID);
            Assert.Equal(me.Id, shared.senderID);
            NotificationUserAlbumBroadcast broadcast = Assert.Single(ServerSync().notificationUserAlbumBroadcasts);
            Assert.Equal("Neon Nights", broadcast.title);
            // dateCreated must lie within the last minute counted in Unix milliseconds; a value in
            // seconds would fall far below the lower bound.
            Assert.InRange(broadcast.dateCreated, DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeMilliseconds(), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        }

        [Fact]
        public void C23_PartyInvite_ReachesTheFriendsInbox_UnknownPlayerShowsTheFailure()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2");

            // The Date perfume and the ORIGINAL source type travel with the invite to the friend's
            // inbox row.
            StarNoticeProcess.NotificationPartyInvite(SourceType.ORIGINAL, friend.Id, StarConsumableManager.ConsumableType.Date);
            Run(() => !StarNoticeProcess.InProgress);
            Use(friend);
            Sync();
            WebMsgPartyInvite invite = Assert.IsType<WebMsgPartyInvite>(Assert.Single(friend.Info.userInbox));
            Assert.Equal(StarConsumableManager.ConsumableType.Date, invite.RequestedConsumable);
            Assert.Equal(SourceType.ORIGINAL, invite.SourceType);
            Assert.Equal(me.Id, invite.FriendZenmetorID);

            Use(me);
            // An unknown target fails with DB_API_FAIL, and InProgress stays true until the dialog
            // button is pressed.
            StarNoticeProcess.NotificationPartyInvite(SourceType.ORIGINAL, "nobody", StarConsumableManager.ConsumableType.Date);
            Assert.Equal("Notice Fail \n" + Error.ErrorMessage.DB_API_FAIL, DialogText());
            Assert.True(StarNoticeProcess.InProgress);
            PressDialogButton();
            Assert.False(StarNoticeProcess.InProgress);
        }

        [Fact]
        public void C24_GiveGiftAndGuildInviteNotices_CarryTheGiftAndTheGuild()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2");

            // The two notices are sent one after another, each waited out through InProgress.
            StarNoticeProcess.NotificationGiveGift(friend.Id, "gift-7");
            Run(() => !StarNoticeProcess.InProgress);
            StarNoticeProcess.NotificationGuildInvite(friend.Id, "guild-9");
            Run(() => !StarNoticeProcess.InProgress);
            Use(friend);
            // One raw sync reply holds both kinds: the gift give and the guild invite.
            SyncResponse received = ServerSync();
            NotificationUserGiftGive gift = Assert.Single(received.notificationUserGiftGives);
            Assert.Equal(me.Id, gift.senderId);
            Assert.Equal(new[] { "gift-7" }, gift.giftIds);
            Assert.Equal("guild-9", Assert.Single(received.notificationUserGuildInvites).guildId);
        }

        [Fact]
        public void I2_AckFromAnInboxRow_RemovesTheMessageHereAndOnTheServer_FailureKeepsIt()
        {
            Client me = Boot();
            Client friend = LogInOther("device-2");
            StarNoticeProcess.NotificationFriendInvite(friend.Id, SourceType.ORIGINAL);
            Run(() => !StarNoticeProcess.InProgress);
            PressDialogButton();
            Use(friend);
            Sync();

            // The row's waiting group is shown while the ack is in flight, and the message leaves
            // the inbox once the server accepts it.
            GameObject waiting = new GameObject("Waiting");
            StarHudInboxMessageListEntry row = new GameObject("Row").AddComponent<StarHudInboxMessageListEntry>();
            row.waitingOnServerAckGroup = waiting;
            row.Init(friend.Info.userInbox[0], 0);
            row.OnButtonPressed(0);
            Assert.True(waiting.activeSelf);
            Run(() => friend.Info.userInbox.Count == 0);
            Assert.Empty(ServerSync().notificationUserFriendInvites);

            // A message with an id the server does not know: its ack fails with DB_API_FAIL and
            // the message stays in the inbox.
            WebMsgFriendInvite lost = new WebMsgFriendInvite(SourceType.ORIGINAL, "unknown-id", me.Id, "Me", 0);
            friend.Info.userInbox.Add(lost);
            row.Init(lost, 0);
            row.OnButtonPressed(0);
            Assert.Equal("Ack Fail \n" + Error.ErrorMessage.DB_API_FAIL, DialogText());
            Assert.Contains(lost, friend.Info.userInbox);
        }

        [Fact]
        public void I3_AckAndRejectById_ClearTheNoticesOnTheServer_UnknownIdShowsTheFailure()
        {
            Client me = Boot();
            Client fan = LogInOther("device-2");
            StarNoticeProcess.NotificationUserAlbumBroadcast("album-1", "Neon Nights");
            Run(() => !StarNoticeProcess.InProgress);
            StarNoticeProcess.NotificationPartyInvite(SourceType.ORIGINAL, fan.Id, StarConsumableManager.ConsumableType.Hangout);
            Run(() => !StarNoticeProcess.InProgress);
            Use(fan);
            Sync();

            // albumMsgs is read through First.Value and the inbox by index; the ack and the reject
            // both clear their notices on the server.
            StarAckProcess.AckMessage(fan.Info.albumMsgs.First.Value.msgID, AckEntry.NotificationType.NotificationUserAlbumBroadcast);
            StarAckProcess.RejectMessage(fan.Info.userInbox[0].msgID, AckEntry.NotificationType.NotificationUserPartyInvite);
            Run(() => fan.Info.userInbox.Count == 0);
            SyncResponse left = ServerSync();
            Assert.Empty(left.notificationUserAlbumBroadcasts);
            Assert.Empty(left.notificationUserPartyInvites);

            // An unknown id fails with the same text as in the inbox-row case.
            StarAckProcess.AckMessage("unknown-id", AckEntry.NotificationType.NotificationUserAlbumBroadcast);
            Assert.Equal("Ack Fail \n" + Error.ErrorMessage.DB_API_FAIL, DialogText());
        }
    }
}

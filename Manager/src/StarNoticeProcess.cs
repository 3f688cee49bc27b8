/*
 * Sends player-to-player notices through one REST notice call: queued gifts, album broadcasts, and
 * friend, guild and party invites. Gifts go through a queue held on StarPlayerInfo.
 * SendGiftsToPlayer appends to it and zeroes the timer, and the per-frame Update sends at most one
 * gift at a time from the head of the queue, removing it on success. The static senders build one
 * notification inside a NotificationRequest, set the shared InProgress flag and start the call;
 * the default success callbacks or a dismissed dialog clear it. Friend and party invites carry a
 * key hashed from both player ids.
 */
using UnityEngine;

using System.Collections.Generic;
using AppProtos;
using gtUnity.Collections;
using PlayerSave;
using gtUnity;

public class StarNoticeProcess : MonoBehaviour
{
    public static bool InProgress = false;

    /// <summary>
    /// Held true while a gift request is in flight, so the queue head is not sent twice.
    /// </summary>
    private bool isDoingSendGift;

    private static readonly long partyExpirationHrs = 8;

    /// <summary>
    /// Seconds until the next queue check; UpdateGiftSends counts it down by frame time and resets
    /// it to 10 after each check.
    /// </summary>
    private float sendTimer = 10;

    public void SendGiftsToPlayer(string zenmetorId, List<string> customizationKeys, int stylePoints)
    {
        if (string.IsNullOrEmpty(zenmetorId) || customizationKeys == null || customizationKeys.Count == 0)
            return;

        GiftToSend giftToSend = new GiftToSend();

        giftToSend.targetZenmetorId = zenmetorId;
        // Clamped to 1..10000, so 0 becomes 1 and 25000 becomes 10000.
        giftToSend.stylePoints = Mathf.Clamp( stylePoints,1,10000);

        foreach (string custKey in customizationKeys)
        {
            giftToSend.customizationKeys.Add(custKey);
        }

        StarPlayerInfo.Instance.m_GiftsToSend.Add(giftToSend);

        // Zeroing the timer makes the next Update check the queue instead of waiting up to 10
        // seconds.
        sendTimer = 0;
    }

    public void Update()
    {
        UpdateGiftSends();
    }

    /// <summary>
    /// Example: counting down from 10 at about 0.016 s per frame, the timer reaches zero after
    /// roughly 625 frames, and only then is the queue checked.
    /// </summary>
    private void UpdateGiftSends()
    {
        // don't check unless it is time to check
        if ((sendTimer -= Time.deltaTime) > 0.0F)
        {
            return; 
        }

        // don't do multiple requests at a time
        if (isDoingSendGift)
        {
            // The timer is not reset on this path, so it stays at or below zero, and the queue is
            // checked again on the first frame after the in-flight call finishes.
            return;
        }

        // set timer back to check again
        sendTimer = 10;

        // SANITY CHECK
        List<GiftToSend> gifts = StarPlayerInfo.Instance.m_GiftsToSend;
        // The timer was reset just before this check, so an empty queue is polled every 10
        // seconds.
        if (gifts == null || gifts.Count == 0)
        {
            return;
        }

        isDoingSendGift = true;
        // Only the head gift is sent per check; the callbacks below remove index 0 of this list
        // once the gift is settled.
        GiftToSend gift = gifts[0];

        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserGiftGive notificationUser = new NotificationUserGiftGive();
        // Each request holds exactly one gift notice, whose gift ids and receiver are filled in
        // below.
        notificationRequest.notificationUserGiftGives.Add(notificationUser);

        foreach (string custKey in gift.customizationKeys)
        {
            notificationUser.giftIds.Add(custKey);
        }

        notificationUser.receiverIds.Add(gift.targetZenmetorId);
        // The sender is the logged-in player's id, and the name shown to the receiver is the first
        // and last character names joined by a space.
        notificationUser.senderId = NetworkUserProxy.Instance.ZenmetorId;
        notificationUser.source = AppProtos.SourceType.ORIGINAL;

        // This field is in milliseconds. Invites send seconds times 1000.
        notificationUser.dateCreated = gtHelpers.GetCurrentTimeMilliSeconds();
        notificationUser.senderName = StarGameManager.Instance.m_Player.m_CharacterFirstName + " " + StarGameManager.Instance.m_Player.m_CharacterLastName;
        // The style point count travels as the notice title; for example, 250 becomes "250".
        notificationUser.title = gift.stylePoints.ToString();


        RestNotice restCall = new RestNotice(notificationRequest, (restNotice) =>
        {
            isDoingSendGift = false;

            // SendGiftsToPlayer appends at the tail, so index 0 is still the gift just sent while
            // isDoingSendGift blocks further sends.
            gifts.RemoveAt(0);
        }, (error) =>
        {
            isDoingSendGift = false;

            // Only DB_API_FAIL discards the gift. Any other failure keeps it at the
            // head, so it is retried about 10 s later.
            if (error != null && error.message == Error.ErrorMessage.DB_API_FAIL)
            {
                gifts.RemoveAt(0);
            }
        });

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }


    public static void NotificationUserAlbumBroadcast(string albumID, string songName)
    {
        InProgress = true;
        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserAlbumBroadcast notificationUserAlbumBroadcast = new NotificationUserAlbumBroadcast();
        // Each broadcast carries one album id, and the song name goes in the title field.
        notificationUserAlbumBroadcast.albumIds.Add(albumID);

        notificationUserAlbumBroadcast.senderId = NetworkUserProxy.Instance.ZenmetorId;
        notificationUserAlbumBroadcast.source = AppProtos.SourceType.ORIGINAL;

        notificationUserAlbumBroadcast.dateCreated = gtHelpers.GetCurrentTimeMilliSeconds();
        notificationUserAlbumBroadcast.senderName = StarGameManager.Instance.m_Player.m_CharacterFirstName + " " + StarGameManager.Instance.m_Player.m_CharacterLastName;
        notificationUserAlbumBroadcast.title = songName;

        // The broadcast is added to the request only after all fields are set; success goes to
        // SuccessNotice, which only clears the flag.
        notificationRequest.notificationUserAlbumBroadcasts.Add(notificationUserAlbumBroadcast);

        RestNotice restNotice = new RestNotice(notificationRequest, SuccessNotice, FailureNotice);

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restNotice));

    }

    // use Hashed concatenation of both zenmetorIds as a 'secret' key for friend invites
    private static string makeSecretKey(string destZenmetorID)
    {
        // The hashed string puts the sender's id first, then "::", then the target's id; the hash
        // is sent as its ToString text.
        return gtHelpers.Hash(NetworkUserProxy.Instance.ZenmetorId + "::" + destZenmetorID).ToString();
    }

    /// NOTE: Is trying to make original and follow up nuetral like the rest of notice calls
    public static void NotificationFriendInvite(string zenmetorID, AppProtos.SourceType sourceType, RestNotice.Success onSuccess = null, RestNotice.Failure onFail = null, bool doUnfriend = false)
    {
        // bail invite if request to self
        if (zenmetorID == NetworkUserProxy.Instance.ZenmetorId)
        {
            // A self-invite only shows a localized dialog; no request is sent and InProgress is
            // not set.
            if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
            {
                string msgSelfInvite = gtVariableTable.GetStringWithFailedLoc("friend_invite_cannot_send_to_self");
                gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty, msgSelfInvite, "Okay", DialogOkay, null);
                gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
            }
            return;
        }

        // Set only once the self check has passed.
        InProgress = true;
        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserFriendInvite notificationUserFriendInvite = new NotificationUserFriendInvite();

        string zenmetorId = NetworkUserProxy.Instance.ZenmetorId;

        notificationUserFriendInvite.message = makeSecretKey(zenmetorID);
        notificationUserFriendInvite.receiverIds.Add(zenmetorID);

        notificationUserFriendInvite.senderName = StarGameManager.Instance.m_Player.m_CharacterFirstName + " " + StarGameManager.Instance.m_Player.m_CharacterLastName;
        notificationUserFriendInvite.senderId = NetworkUserProxy.Instance.ZenmetorId;

        // The long literal keeps the product in 64-bit arithmetic.
        notificationUserFriendInvite.dateCreated = 1000L * gtHelpers.GetCurrentTimeSeconds();
        notificationUserFriendInvite.source = sourceType;

        notificationUserFriendInvite.unfriend = doUnfriend;
        // A normal invite takes the target off the local unfriend list; an unfriend notice leaves
        // the list alone.
        if (!doUnfriend)
            StarPlayerInfo.Instance.m_Unfriends.Remove(zenmetorID);

        notificationRequest.notificationUserFriendInvites.Add(notificationUserFriendInvite);

        RestNotice restNotice;
        // The ORIGINAL source counts as an original invite, which shows a "sent" dialog; any
        // other source is a follow-up with no dialog. Callbacks from the caller replace either
        // default.
        if (sourceType == AppProtos.SourceType.ORIGINAL)
        {
            restNotice = new RestNotice(notificationRequest, onSuccess != null ? onSuccess : OriginalFriendInviteSuccess, onFail != null ? onFail : FailureNotice);
        }
        else
        {
            restNotice = new RestNotice(notificationRequest, onSuccess != null ? onSuccess : FollowupFriendInviteSuccess, onFail != null ? onFail : FailureNotice);
        }

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restNotice));

    }

    public static void NotificationGiveGift(string zenmetorID, string giftID)
    {
        // Gift notices sent here carry no sender name, date or source, unlike the queued gifts in
        // UpdateGiftSends.
        InProgress = true;
        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserGiftGive notificationUserGiftGive = new NotificationUserGiftGive();

        notificationUserGiftGive.receiverIds.Add(zenmetorID);
        notificationUserGiftGive.senderId = NetworkUserProxy.Instance.ZenmetorId;
        notificationUserGiftGive.giftIds.Add(giftID);

        notificationRequest.notificationUserGiftGives.Add(notificationUserGiftGive);

        RestNotice restNotice = new RestNotice(notificationRequest, SuccessNotice, FailureNotice);

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restNotice));

    }


    public static void NotificationGuildInvite(string zenmetorID, string guildID)
    {
        InProgress = true;
        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserGuildInvite notificationUserGuildInvite = new NotificationUserGuildInvite();

        notificationUserGuildInvite.receiverIds.Add(zenmetorID);
        notificationUserGuildInvite.senderId = NetworkUserProxy.Instance.ZenmetorId;
        // The guild id goes in its own field; no sender name or date is set.
        notificationUserGuildInvite.guildId = guildID;

        notificationRequest.notificationUserGuildInvites.Add(notificationUserGuildInvite);

        RestNotice restNotice = new RestNotice(notificationRequest, SuccessNotice, FailureNotice);

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restNotice));

    }

    public static void NotificationPartyInvite(AppProtos.SourceType sourceType, string zenmetorID, StarConsumableManager.ConsumableType whichConsumable)
    {
        InProgress = true;
        NotificationRequest notificationRequest = new NotificationRequest();
        NotificationUserPartyInvite notificationUserPartyInvite = new NotificationUserPartyInvite();

        notificationUserPartyInvite.source = sourceType;

        notificationUserPartyInvite.receiverIds.Add(zenmetorID);
        notificationUserPartyInvite.senderId = NetworkUserProxy.Instance.ZenmetorId;

        // Cast to int, so the value sent depends on the enum's member order.
        notificationUserPartyInvite.choice = (int)whichConsumable; // the consumable this is

        notificationUserPartyInvite.senderName = StarGameManager.Instance.m_Player.m_CharacterFirstName + " " + StarGameManager.Instance.m_Player.m_CharacterLastName;

        // An ORIGINAL source marks the invite as a request; any other source marks it as a
        // response.
        notificationUserPartyInvite.msgType = sourceType == AppProtos.SourceType.ORIGINAL ? NotificationUserPartyInvite.MsgType.REQUEST : NotificationUserPartyInvite.MsgType.RESPONSE;
        notificationUserPartyInvite.dateCreated = 1000L * gtHelpers.GetCurrentTimeSeconds();

        // Uses the same sender-and-target key as friend invites.
        notificationUserPartyInvite.message = makeSecretKey(zenmetorID);

        notificationRequest.notificationUserPartyInvites.Add(notificationUserPartyInvite);

        RestNotice restNotice = new RestNotice(notificationRequest, SuccessNotice, FailureNotice);

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restNotice));
    }

    public static void SuccessNotice(RestNotice restNotice)
    {
        // Default success callback for album broadcasts, gifts, guild and party invites; it only
        // clears the flag.
        InProgress = false;
    }


    public static void OriginalFriendInviteSuccess(RestNotice restNotice)
    {
        InProgress = false;

        // When no dialog manager exists, the flag is still cleared and nothing is shown.
        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            string msg = gtVariableTable.GetStringWithFailedLoc("friend_invite_has_been_sent");
            string okay = gtVariableTable.GetStringWithFailedLoc("general_ok");
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty, msg, okay, DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    public static void FollowupFriendInviteSuccess(RestNotice restNotice)
    {
        // Follow-up invites finish without any dialog.
        InProgress = false;
    }

    public static void FailureNotice(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        // Without a dialog manager, nothing is shown and InProgress is left as it is.
        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Notice Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        // Shared by the failure, invite-sent and self-invite dialogs.
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}

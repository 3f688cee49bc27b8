/*
 * Routes protobuf-net deserialization to one reader method per type, chosen by an integer key.
 * protobuf-net's TypeModel calls this Deserialize override with a key, an existing instance or
 * boxed value (possibly null) and the ProtoReader. The switch picks the matching Read method,
 * hands it the same reader, and returns that method's result as object. Message types are passed
 * on after a plain reference cast. Enum keys go through the ReadBoxed helpers at the bottom, which
 * unbox the incoming value or use the enum's zero default before calling the typed reader. Any key
 * not listed returns null, so each key must stay paired with the type its case casts to.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using AppProtos;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Gets its result by delegating to exactly one Read method, or returns null if no case
    /// matches. For message keys, value must be null or an instance of the cast type; anything else
    /// throws InvalidCastException before reading starts. A null value survives the reference cast,
    /// so for example key 0x0005 with null calls ReadAlbum(null, source).
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        // The cases cover 160 consecutive keys, 0x0000 through 0x009f, with no gaps; the hex
        // spelling is only formatting. Inserting a case in the middle would require renumbering
        // every key after it and every caller that passes those keys.
        switch (key)
        {
            // Key 0 is AckEntry, and keys 1 and 2 are the two enums nested inside it. This pattern
            // of a message followed by its own enums repeats throughout the table, for example
            // Currency at 0x0017 followed by Currency.CurrencyType at 0x0018.
            case 0x0000: return ReadAckEntry((AckEntry)value, source);
            // Enum cases pass value uncast because unboxing a null object to an enum would throw
            // NullReferenceException here. The helper checks for null first and substitutes the
            // default value instead.
            case 0x0001: return ReadBoxedAckType(value, source);
            case 0x0002: return ReadBoxedNotificationType(value, source);
            case 0x0003: return ReadAckRequest((AckRequest)value, source);
            case 0x0004: return ReadAckResponse((AckResponse)value, source);
            case 0x0005: return ReadAlbum((Album)value, source);
            case 0x0006: return ReadAnalyticsDataV2((AnalyticsDataV2)value, source);
            case 0x0007: return ReadAppstoreIapValidationRequest((AppstoreIapValidationRequest)value, source);
            case 0x0008: return ReadAwardPlayerRequest((AwardPlayerRequest)value, source);
            case 0x0009: return ReadAwardPlayerResponse((AwardPlayerResponse)value, source);
            case 0x000a: return ReadAwardSubscriberRequest((AwardSubscriberRequest)value, source);
            case 0x000b: return ReadAwardSubscriberResponse((AwardSubscriberResponse)value, source);
            case 0x000c: return ReadCheckUserSubscrRequest((CheckUserSubscrRequest)value, source);
            case 0x000d: return ReadCheckUserSubscrResponse((CheckUserSubscrResponse)value, source);
            case 0x000e: return ReadCheckVotesRequest((CheckVotesRequest)value, source);
            case 0x000f: return ReadCheckVotesResponse((CheckVotesResponse)value, source);
            case 0x0010: return ReadCreateGuildRequest((CreateGuildRequest)value, source);
            case 0x0011: return ReadCreateGuildResponse((CreateGuildResponse)value, source);
            case 0x0012: return ReadCreateUserFeedRequest((CreateUserFeedRequest)value, source);
            case 0x0013: return ReadCreateUserFeedResponse((CreateUserFeedResponse)value, source);
            case 0x0014: return ReadCribItem((CribItem)value, source);
            case 0x0015: return ReadCribRequest((CribRequest)value, source);
            case 0x0016: return ReadCribResponse((CribResponse)value, source);
            case 0x0017: return ReadCurrency((Currency)value, source);
            // The boxed helper casts value to Currency.CurrencyType itself, so this case only
            // forwards the object.
            case 0x0018: return ReadBoxedCurrencyType(value, source);
            case 0x0019: return ReadDataMap((DataMap)value, source);
            case 0x001a: return ReadBoxedDeviceType(value, source);
            case 0x001b: return ReadDisplayUserRequest((DisplayUserRequest)value, source);
            case 0x001c: return ReadDisplayUserResponse((DisplayUserResponse)value, source);
            // Environment is read through a helper that qualifies the name with global::AppProtos.
            // Without that qualifier, the name would clash with System.Environment, which is
            // brought in by the using directive.
            case 0x001d: return ReadBoxedEnvironment(value, source);
            case 0x001e: return ReadError((Error)value, source);
            // Error.ErrorMessage (0x001f) is an enum nested in Error, while ErrorCode (0x0020) is
            // a separate top-level enum; the two have different helpers and must not be swapped.
            case 0x001f: return ReadBoxedErrorMessage(value, source);
            case 0x0020: return ReadBoxedErrorCode(value, source);
            case 0x0021: return ReadFindAlbumsRequest((FindAlbumsRequest)value, source);
            case 0x0022: return ReadFindAlbumsResponse((FindAlbumsResponse)value, source);
            case 0x0023: return ReadFindClothingInfoRequest((FindClothingInfoRequest)value, source);
            case 0x0024: return ReadFindClothingInfoResponse((FindClothingInfoResponse)value, source);
            case 0x0025: return ReadFindCurrentClothingRequest((FindCurrentClothingRequest)value, source);
            case 0x0026: return ReadFindCurrentClothingResponse((FindCurrentClothingResponse)value, source);
            case 0x0027: return ReadFindZenmetorIdsRequest((FindZenmetorIdsRequest)value, source);
            case 0x0028: return ReadFindZenmetorIdsResponse((FindZenmetorIdsResponse)value, source);
            case 0x0029: return ReadFindUserActiveAlbumsRequest((FindUserActiveAlbumsRequest)value, source);
            case 0x002a: return ReadFindUserActiveAlbumsResponse((FindUserActiveAlbumsResponse)value, source);
            case 0x002b: return ReadFindUserAlbumsRequest((FindUserAlbumsRequest)value, source);
            case 0x002c: return ReadFindUserAlbumsResponse((FindUserAlbumsResponse)value, source);
            case 0x002d: return ReadFindUserBaseInfoRequest((FindUserBaseInfoRequest)value, source);
            case 0x002e: return ReadFindUserBaseInfoResponse((FindUserBaseInfoResponse)value, source);
            case 0x002f: return ReadFindUserFeedsRequest((FindUserFeedsRequest)value, source);
            case 0x0030: return ReadFindUserFeedsResponse((FindUserFeedsResponse)value, source);
            case 0x0031: return ReadFriendsOnlineStatus((FriendsOnlineStatus)value, source);
            case 0x0032: return ReadGetRoomCribItemRequest((GetRoomCribItemRequest)value, source);
            case 0x0033: return ReadGetRoomCribItemResponse((GetRoomCribItemResponse)value, source);
            // This key sits between GetRoomCribItemResponse and GoogleplayIapValidationRequest in
            // the table. Its position fixes the number 0x0034, so reordering the list by name
            // would change the key.
            case 0x0034: return ReadZenmetorIdClothing((ZenmetorIdClothing)value, source);
            case 0x0035: return ReadGoogleplayIapValidationRequest((GoogleplayIapValidationRequest)value, source);
            case 0x0036: return ReadGuild((Guild)value, source);
            case 0x0037: return ReadBoxedGuildCode(value, source);
            case 0x0038: return ReadGuildUtilityRequest((GuildUtilityRequest)value, source);
            case 0x0039: return ReadGuildUtilityResponse((GuildUtilityResponse)value, source);
            case 0x003a: return ReadGvsValidationRequest((GvsValidationRequest)value, source);
            case 0x003b: return ReadGvsValidationResponse((GvsValidationResponse)value, source);
            case 0x003c: return ReadIapAttribute((IapAttribute)value, source);
            case 0x003d: return ReadIdentifierV2((IdentifierV2)value, source);
            case 0x003e: return ReadInitRequest((InitRequest)value, source);
            case 0x003f: return ReadInitResponse((InitResponse)value, source);
            case 0x0040: return ReadInventory((Inventory)value, source);
            case 0x0041: return ReadItemPurchasesRequest((ItemPurchasesRequest)value, source);
            case 0x0042: return ReadItemPurchasesResponse((ItemPurchasesResponse)value, source);
            case 0x0043: return ReadItemQuantity((ItemQuantity)value, source);
            case 0x0044: return ReadJoinGuildRequest((JoinGuildRequest)value, source);
            case 0x0045: return ReadJoinGuildResponse((JoinGuildResponse)value, source);
            case 0x0046: return ReadLeaderboardEntry((LeaderboardEntry)value, source);
            case 0x0047: return ReadLeaderboardRequest((LeaderboardRequest)value, source);
            case 0x0048: return ReadLeaderboardResponse((LeaderboardResponse)value, source);
            case 0x0049: return ReadLoginRequest((LoginRequest)value, source);
            case 0x004a: return ReadLoginResponse((LoginResponse)value, source);
            // The helper's name says LoginStatus, but it calls ReadStatus with the enum nested in
            // LoginResponse, not a type named LoginStatus.
            case 0x004b: return ReadBoxedLoginStatus(value, source);
            case 0x004c: return ReadLongPollingRequest((LongPollingRequest)value, source);
            case 0x004d: return ReadLongPollingResponse((LongPollingResponse)value, source);
            case 0x004e: return ReadMapEntry((MapEntry)value, source);
            case 0x004f: return ReadMember((Member)value, source);
            case 0x0050: return ReadMergeRequest((MergeRequest)value, source);
            case 0x0051: return ReadMergeResponse((MergeResponse)value, source);
            case 0x0052: return ReadNotification((Notification)value, source);
            case 0x0053: return ReadBoxedNotificationEnum(value, source);
            case 0x0054: return ReadNotificationRequest((NotificationRequest)value, source);
            case 0x0055: return ReadNotificationResponse((NotificationResponse)value, source);
            case 0x0056: return ReadNotificationServerEvent((NotificationServerEvent)value, source);
            case 0x0057: return ReadNotificationServerGeneral((NotificationServerGeneral)value, source);
            case 0x0058: return ReadNotificationServerGift((NotificationServerGift)value, source);
            case 0x0059: return ReadBoxedNotificationServerGiftType(value, source);
            case 0x005a: return ReadNotificationServerSpecific((NotificationServerSpecific)value, source);
            case 0x005b: return ReadNotificationServerSpecificGems((NotificationServerSpecificGems)value, source);
            case 0x005c: return ReadNotificationServerSpecificGift((NotificationServerSpecificGift)value, source);
            case 0x005d: return ReadNotificationUserAlbumBroadcast((NotificationUserAlbumBroadcast)value, source);
            case 0x005e: return ReadNotificationUserFriendInvite((NotificationUserFriendInvite)value, source);
            case 0x005f: return ReadNotificationUserGiftGive((NotificationUserGiftGive)value, source);
            case 0x0060: return ReadNotificationUserGuildApply((NotificationUserGuildApply)value, source);
            case 0x0061: return ReadNotificationUserGuildInvite((NotificationUserGuildInvite)value, source);
            case 0x0062: return ReadNotificationUserGuildJoined((NotificationUserGuildJoined)value, source);
            case 0x0063: return ReadNotificationUserGuildLeft((NotificationUserGuildLeft)value, source);
            case 0x0064: return ReadNotificationUserGuildProject((NotificationUserGuildProject)value, source);
            case 0x0065: return ReadNotificationUserGuildUpdate((NotificationUserGuildUpdate)value, source);
            case 0x0066: return ReadNotificationUserPartyInvite((NotificationUserPartyInvite)value, source);
            // MsgType is the enum nested in NotificationUserPartyInvite, even though its key falls
            // between the party-invite and private-message cases.
            case 0x0067: return ReadBoxedMsgType(value, source);
            case 0x0068: return ReadNotificationUserPrivateMsg((NotificationUserPrivateMsg)value, source);
            case 0x0069: return ReadBoxedOnlineStatus(value, source);
            case 0x006a: return ReadOnlineStatusRequest((OnlineStatusRequest)value, source);
            case 0x006b: return ReadOnlineStatusResponse((OnlineStatusResponse)value, source);
            case 0x006c: return ReadBoxedOperateType(value, source);
            case 0x006d: return ReadBoxedOsEnum(value, source);
            case 0x006e: return ReadPayloadSecurity((PayloadSecurity)value, source);
            case 0x006f: return ReadBoxedPriority(value, source);
            case 0x0070: return ReadProject((Project)value, source);
            case 0x0071: return ReadProjectMember((ProjectMember)value, source);
            case 0x0072: return ReadBoxedProjectStatus(value, source);
            case 0x0073: return ReadPublishAlbumsRequest((PublishAlbumsRequest)value, source);
            case 0x0074: return ReadPublishAlbumsResponse((PublishAlbumsResponse)value, source);
            case 0x0075: return ReadRankLeaderboard((RankLeaderboard)value, source);
            case 0x0076: return ReadRankLeaderboardList((RankLeaderboardList)value, source);
            case 0x0077: return ReadRankLeaderboardRequest((RankLeaderboardRequest)value, source);
            case 0x0078: return ReadRankLeaderboardResponse((RankLeaderboardResponse)value, source);
            case 0x0079: return ReadRecentAlbums((RecentAlbums)value, source);
            case 0x007a: return ReadRecentAlbumsRequest((RecentAlbumsRequest)value, source);
            case 0x007b: return ReadRecentAlbumsResponse((RecentAlbumsResponse)value, source);
            case 0x007c: return ReadRegPushRequest((RegPushRequest)value, source);
            case 0x007d: return ReadRegPushResponse((RegPushResponse)value, source);
            case 0x007e: return ReadReportRequest((ReportRequest)value, source);
            case 0x007f: return ReadReportResponse((ReportResponse)value, source);
            case 0x0080: return ReadResetDBsRequest((ResetDBsRequest)value, source);
            case 0x0081: return ReadResetDBsResponse((ResetDBsResponse)value, source);
            case 0x0082: return ReadResetPlayerRequest((ResetPlayerRequest)value, source);
            case 0x0083: return ReadResetPlayerResponse((ResetPlayerResponse)value, source);
            case 0x0084: return ReadRoom((Room)value, source);
            case 0x0085: return ReadRoomCribItem((RoomCribItem)value, source);
            case 0x0086: return ReadSaveCribItemRequest((SaveCribItemRequest)value, source);
            case 0x0087: return ReadSaveCribItemResponse((SaveCribItemResponse)value, source);
            case 0x0088: return ReadSearchAlbumsRequest((SearchAlbumsRequest)value, source);
            case 0x0089: return ReadSearchAlbumsResponse((SearchAlbumsResponse)value, source);
            case 0x008a: return ReadSearchGuildRequest((SearchGuildRequest)value, source);
            case 0x008b: return ReadSearchGuildResponse((SearchGuildResponse)value, source);
            case 0x008c: return ReadSearchInventoryRequest((SearchInventoryRequest)value, source);
            case 0x008d: return ReadSearchInventoryResponse((SearchInventoryResponse)value, source);
            case 0x008e: return ReadBoxedSearchType(value, source);
            case 0x008f: return ReadSocialId((SocialId)value, source);
            case 0x0090: return ReadBoxedSocialIdTypeEnum(value, source);
            case 0x0091: return ReadSocialIdZenmetorId((SocialIdZenmetorId)value, source);
            case 0x0092: return ReadBoxedSortType(value, source);
            case 0x0093: return ReadBoxedSourceType(value, source);
            case 0x0094: return ReadStrangerMatchRequest((StrangerMatchRequest)value, source);
            case 0x0095: return ReadStrangerMatchResponse((StrangerMatchResponse)value, source);
            case 0x0096: return ReadSyncRequest((SyncRequest)value, source);
            case 0x0097: return ReadSyncResponse((SyncResponse)value, source);
            case 0x0098: return ReadUpsertAlbumsRequest((UpsertAlbumsRequest)value, source);
            case 0x0099: return ReadUpsertAlbumsResponse((UpsertAlbumsResponse)value, source);
            case 0x009a: return ReadUser((User)value, source);
            case 0x009b: return ReadUserBaseInfo((UserBaseInfo)value, source);
            case 0x009c: return ReadUserFeed((UserFeed)value, source);
            case 0x009d: return ReadBoxedFeedType(value, source);
            case 0x009e: return ReadVoteAlbumsRequest((VoteAlbumsRequest)value, source);
            // 0x009f is the highest key. A new type appended after it as 0x00a0 leaves every
            // existing key unchanged.
            case 0x009f: return ReadVoteAlbumsResponse((VoteAlbumsResponse)value, source);
            // An unknown key does not throw. The method returns null and discards value, so for
            // example key 0x00a0 or -1 yields null whatever instance was passed in.
            default: return null;
        }
    }
    /// <summary>
    /// Every ReadBoxed helper follows the same shape: turn an object that may be null into a
    /// concrete enum value, then call the typed reader. For example, a boxed AckType goes to
    /// ReadAckType unchanged, while null becomes default(AckEntry.AckType).
    /// </summary>
    internal static object ReadBoxedAckType(object obj, ProtoReader source)
    {
        // This check is required because casting null to a value type throws
        // NullReferenceException. Only a non-null object is unboxed.
        if (obj != null)
            return ReadAckType((AckEntry.AckType)obj, source);
        // default of any enum is the value whose underlying number is 0, whether or not the enum
        // declares a member with that number.
        return ReadAckType(default(AckEntry.AckType), source);
    }
    /// <summary>
    /// Serves key 0x0002. It is the second enum nested in AckEntry and follows the same
    /// null-to-default rule as the AckType helper.
    /// </summary>
    internal static object ReadBoxedNotificationType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadNotificationType((AckEntry.NotificationType)obj, source);
        return ReadNotificationType(default(AckEntry.NotificationType), source);
    }
    /// <summary>
    /// Serves key 0x0018. A null value starts the read from the zero value of
    /// Currency.CurrencyType.
    /// </summary>
    internal static object ReadBoxedCurrencyType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadCurrencyType((Currency.CurrencyType)obj, source);
        return ReadCurrencyType(default(Currency.CurrencyType), source);
    }
    /// <summary>
    /// DeviceType is written with global::AppProtos like several other top-level enums here. The
    /// qualifier names the same type that the using directive would already resolve.
    /// </summary>
    internal static object ReadBoxedDeviceType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadDeviceType((global::AppProtos.DeviceType)obj, source);
        return ReadDeviceType(default(global::AppProtos.DeviceType), source);
    }
    /// <summary>
    /// For this enum the global::AppProtos prefix is required, not optional. The plain name
    /// Environment would be ambiguous between AppProtos.Environment and System.Environment, and the
    /// file would fail to compile.
    /// </summary>
    internal static object ReadBoxedEnvironment(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadEnvironment((global::AppProtos.Environment)obj, source);
        return ReadEnvironment(default(global::AppProtos.Environment), source);
    }
    /// <summary>
    /// Serves key 0x001f. A null value becomes default(Error.ErrorMessage), the enum's zero value.
    /// </summary>
    internal static object ReadBoxedErrorMessage(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadErrorMessage((Error.ErrorMessage)obj, source);
        return ReadErrorMessage(default(Error.ErrorMessage), source);
    }
    /// <summary>
    /// Serves key 0x0020 with the top-level ErrorCode. Unlike the helper above, it is not nested
    /// inside Error.
    /// </summary>
    internal static object ReadBoxedErrorCode(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadErrorCode((global::AppProtos.ErrorCode)obj, source);
        return ReadErrorCode(default(global::AppProtos.ErrorCode), source);
    }
    /// <summary>
    /// GuildCode is referenced without a qualifier because the using directive already resolves it
    /// unambiguously. It serves key 0x0037.
    /// </summary>
    internal static object ReadBoxedGuildCode(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadGuildCode((GuildCode)obj, source);
        return ReadGuildCode(default(GuildCode), source);
    }
    /// <summary>
    /// Serves key 0x004b. The helper's name differs from the reader it calls, ReadStatus, and from
    /// the enum type, LoginResponse.Status, so a search by type name will not find it.
    /// </summary>
    internal static object ReadBoxedLoginStatus(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadStatus((LoginResponse.Status)obj, source);
        return ReadStatus(default(LoginResponse.Status), source);
    }
    /// <summary>
    /// Serves key 0x0053 with the top-level NotificationEnum. A null value starts from its zero
    /// value.
    /// </summary>
    internal static object ReadBoxedNotificationEnum(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadNotificationEnum((NotificationEnum)obj, source);
        return ReadNotificationEnum(default(NotificationEnum), source);
    }
    /// <summary>
    /// Serves key 0x0059. This enum is nested in NotificationServerGift, and the cast must use that
    /// nested name.
    /// </summary>
    internal static object ReadBoxedNotificationServerGiftType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadNotificationServerGiftType((NotificationServerGift.NotificationServerGiftType)obj, source);
        return ReadNotificationServerGiftType(default(NotificationServerGift.NotificationServerGiftType), source);
    }
    /// <summary>
    /// Serves key 0x0067. The cast targets the enum nested in NotificationUserPartyInvite, matching
    /// the case that dispatches here.
    /// </summary>
    internal static object ReadBoxedMsgType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadMsgType((NotificationUserPartyInvite.MsgType)obj, source);
        return ReadMsgType(default(NotificationUserPartyInvite.MsgType), source);
    }
    /// <summary>
    /// Serves key 0x0069. Null is replaced by the zero value of AppProtos.OnlineStatus before
    /// reading.
    /// </summary>
    internal static object ReadBoxedOnlineStatus(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadOnlineStatus((global::AppProtos.OnlineStatus)obj, source);
        return ReadOnlineStatus(default(global::AppProtos.OnlineStatus), source);
    }
    /// <summary>
    /// Serves key 0x006c. The same unbox-or-default step applies to OperateType.
    /// </summary>
    internal static object ReadBoxedOperateType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadOperateType((global::AppProtos.OperateType)obj, source);
        return ReadOperateType(default(global::AppProtos.OperateType), source);
    }
    /// <summary>
    /// Serves key 0x006d. OsEnum is used unqualified, and a null value maps to default(OsEnum).
    /// </summary>
    internal static object ReadBoxedOsEnum(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadOsEnum((OsEnum)obj, source);
        return ReadOsEnum(default(OsEnum), source);
    }
    /// <summary>
    /// Serves key 0x006f. The global::AppProtos prefix names the Priority enum explicitly.
    /// </summary>
    internal static object ReadBoxedPriority(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadPriority((global::AppProtos.Priority)obj, source);
        return ReadPriority(default(global::AppProtos.Priority), source);
    }
    /// <summary>
    /// Serves key 0x0072. ProjectStatus is a top-level enum, not nested in Project, which sits at
    /// 0x0070.
    /// </summary>
    internal static object ReadBoxedProjectStatus(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadProjectStatus((ProjectStatus)obj, source);
        return ReadProjectStatus(default(ProjectStatus), source);
    }
    /// <summary>
    /// Serves key 0x008e. A null value is replaced by SearchType's zero value.
    /// </summary>
    internal static object ReadBoxedSearchType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadSearchType((global::AppProtos.SearchType)obj, source);
        return ReadSearchType(default(global::AppProtos.SearchType), source);
    }
    /// <summary>
    /// Serves key 0x0090. The enum is nested in SocialId, which is dispatched at 0x008f just before
    /// it.
    /// </summary>
    internal static object ReadBoxedSocialIdTypeEnum(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadSocialIdTypeEnum((SocialId.SocialIdTypeEnum)obj, source);
        return ReadSocialIdTypeEnum(default(SocialId.SocialIdTypeEnum), source);
    }
    /// <summary>
    /// Serves key 0x0092. SortType follows the same null-to-default rule as the other enum helpers.
    /// </summary>
    internal static object ReadBoxedSortType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadSortType((global::AppProtos.SortType)obj, source);
        return ReadSortType(default(global::AppProtos.SortType), source);
    }
    /// <summary>
    /// Serves key 0x0093. SourceType is unqualified, and null becomes default(SourceType).
    /// </summary>
    internal static object ReadBoxedSourceType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadSourceType((SourceType)obj, source);
        return ReadSourceType(default(SourceType), source);
    }
    /// <summary>
    /// Serves key 0x009d, the last enum in the table. It is nested in UserFeed, which is dispatched
    /// at 0x009c.
    /// </summary>
    internal static object ReadBoxedFeedType(object obj, ProtoReader source)
    {
        if (obj != null)
            return ReadFeedType((UserFeed.FeedType)obj, source);
        return ReadFeedType(default(UserFeed.FeedType), source);
    }
}

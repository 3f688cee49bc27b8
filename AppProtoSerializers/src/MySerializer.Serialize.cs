/*
 * Picks a per-type writer for one object, using the integer key that protobuf-net's TypeModel
 * passes along with the value. The single override switches on that key, casts the boxed value to
 * the matching AppProtos type, and passes it with the same ProtoWriter to a Write method named
 * after that type. Keys run without gaps from 0 to 159, one per message or nested type, so each
 * key's meaning is set only by the case that holds it here. The Write methods share no state in
 * this code except the dest stream that every case passes to them.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// The TypeModel base class calls this with a key and a value, and the value must already be an
    /// instance of the type that key names, because each case casts without checking. All output
    /// goes into dest. This method never creates, flushes or closes dest, so the caller keeps
    /// ownership of the writer.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
    {
        // There is no default branch. A key outside 0..159, such as -1 or 160, matches no case,
        // and the method returns without writing anything or throwing. A matching key with a value
        // of an unrelated type fails at the cast with InvalidCastException before its Write method
        // runs.
        switch (key)
        {
            // Example: key 0 with an AppProtos.AckEntry casts it back to AckEntry and calls
            // WriteAckEntry(entry, dest). The same object under key 3 would throw at the cast,
            // because that case expects AckRequest.
            case 0: WriteAckEntry((AppProtos.AckEntry)value, dest); break;
            // A nested type gets the key right after its containing type. AckEntry,
            // AckEntry.AckType and AckEntry.NotificationType hold 0, 1 and 2, and the next
            // top-level type starts at 3. The same placement holds at keys 24, 31, 75, 89, 103 and
            // 157.
            case 1: WriteAckType((AppProtos.AckEntry.AckType)value, dest); break;
            case 2: WriteNotificationType((AppProtos.AckEntry.NotificationType)value, dest); break;
            case 3: WriteAckRequest((AppProtos.AckRequest)value, dest); break;
            case 4: WriteAckResponse((AppProtos.AckResponse)value, dest); break;
            // For a reference type such as Album, a null value passes the cast and reaches
            // WriteAlbum as null. What happens to it then is decided inside that Write method, not
            // here.
            case 5: WriteAlbum((AppProtos.Album)value, dest); break;
            case 6: WriteAnalyticsDataV2((AppProtos.AnalyticsDataV2)value, dest); break;
            case 7: WriteAppstoreIapValidationRequest((AppProtos.AppstoreIapValidationRequest)value, dest); break;
            case 8: WriteAwardPlayerRequest((AppProtos.AwardPlayerRequest)value, dest); break;
            case 9: WriteAwardPlayerResponse((AppProtos.AwardPlayerResponse)value, dest); break;
            case 10: WriteAwardSubscriberRequest((AppProtos.AwardSubscriberRequest)value, dest); break;
            case 11: WriteAwardSubscriberResponse((AppProtos.AwardSubscriberResponse)value, dest); break;
            case 12: WriteCheckUserSubscrRequest((AppProtos.CheckUserSubscrRequest)value, dest); break;
            case 13: WriteCheckUserSubscrResponse((AppProtos.CheckUserSubscrResponse)value, dest); break;
            case 14: WriteCheckVotesRequest((AppProtos.CheckVotesRequest)value, dest); break;
            case 15: WriteCheckVotesResponse((AppProtos.CheckVotesResponse)value, dest); break;
            case 16: WriteCreateGuildRequest((AppProtos.CreateGuildRequest)value, dest); break;
            case 17: WriteCreateGuildResponse((AppProtos.CreateGuildResponse)value, dest); break;
            case 18: WriteCreateUserFeedRequest((AppProtos.CreateUserFeedRequest)value, dest); break;
            case 19: WriteCreateUserFeedResponse((AppProtos.CreateUserFeedResponse)value, dest); break;
            case 20: WriteCribItem((AppProtos.CribItem)value, dest); break;
            case 21: WriteCribRequest((AppProtos.CribRequest)value, dest); break;
            case 22: WriteCribResponse((AppProtos.CribResponse)value, dest); break;
            case 23: WriteCurrency((AppProtos.Currency)value, dest); break;
            case 24: WriteCurrencyType((AppProtos.Currency.CurrencyType)value, dest); break;
            case 25: WriteDataMap((AppProtos.DataMap)value, dest); break;
            case 26: WriteDeviceType((AppProtos.DeviceType)value, dest); break;
            case 27: WriteDisplayUserRequest((AppProtos.DisplayUserRequest)value, dest); break;
            case 28: WriteDisplayUserResponse((AppProtos.DisplayUserResponse)value, dest); break;
            case 29: WriteEnvironment((AppProtos.Environment)value, dest); break;
            case 30: WriteError((AppProtos.Error)value, dest); break;
            case 31: WriteErrorMessage((AppProtos.Error.ErrorMessage)value, dest); break;
            // ErrorCode is a top-level type, yet it sits between Error.ErrorMessage and
            // FindAlbumsRequest. Look up a type's key in this switch rather than working it out
            // from where its name would fall alphabetically.
            case 32: WriteErrorCode((AppProtos.ErrorCode)value, dest); break;
            case 33: WriteFindAlbumsRequest((AppProtos.FindAlbumsRequest)value, dest); break;
            case 34: WriteFindAlbumsResponse((AppProtos.FindAlbumsResponse)value, dest); break;
            case 35: WriteFindClothingInfoRequest((AppProtos.FindClothingInfoRequest)value, dest); break;
            case 36: WriteFindClothingInfoResponse((AppProtos.FindClothingInfoResponse)value, dest); break;
            case 37: WriteFindCurrentClothingRequest((AppProtos.FindCurrentClothingRequest)value, dest); break;
            case 38: WriteFindCurrentClothingResponse((AppProtos.FindCurrentClothingResponse)value, dest); break;
            // FindZenmetorIdsRequest and its response at 39 and 40 sit between the
            // FindCurrentClothing and FindUserActiveAlbums pairs. Their keys are whatever these
            // cases give them, not a position derived from the name.
            case 39: WriteFindZenmetorIdsRequest((AppProtos.FindZenmetorIdsRequest)value, dest); break;
            case 40: WriteFindZenmetorIdsResponse((AppProtos.FindZenmetorIdsResponse)value, dest); break;
            case 41: WriteFindUserActiveAlbumsRequest((AppProtos.FindUserActiveAlbumsRequest)value, dest); break;
            case 42: WriteFindUserActiveAlbumsResponse((AppProtos.FindUserActiveAlbumsResponse)value, dest); break;
            case 43: WriteFindUserAlbumsRequest((AppProtos.FindUserAlbumsRequest)value, dest); break;
            case 44: WriteFindUserAlbumsResponse((AppProtos.FindUserAlbumsResponse)value, dest); break;
            case 45: WriteFindUserBaseInfoRequest((AppProtos.FindUserBaseInfoRequest)value, dest); break;
            case 46: WriteFindUserBaseInfoResponse((AppProtos.FindUserBaseInfoResponse)value, dest); break;
            case 47: WriteFindUserFeedsRequest((AppProtos.FindUserFeedsRequest)value, dest); break;
            case 48: WriteFindUserFeedsResponse((AppProtos.FindUserFeedsResponse)value, dest); break;
            case 49: WriteFriendsOnlineStatus((AppProtos.FriendsOnlineStatus)value, dest); break;
            case 50: WriteGetRoomCribItemRequest((AppProtos.GetRoomCribItemRequest)value, dest); break;
            case 51: WriteGetRoomCribItemResponse((AppProtos.GetRoomCribItemResponse)value, dest); break;
            // ZenmetorIdClothing takes key 52, between the GetRoomCribItem pair and
            // GoogleplayIapValidationRequest. This is another place where the key order does not
            // follow the simple names.
            case 52: WriteZenmetorIdClothing((AppProtos.ZenmetorIdClothing)value, dest); break;
            case 53: WriteGoogleplayIapValidationRequest((AppProtos.GoogleplayIapValidationRequest)value, dest); break;
            case 54: WriteGuild((AppProtos.Guild)value, dest); break;
            case 55: WriteGuildCode((AppProtos.GuildCode)value, dest); break;
            case 56: WriteGuildUtilityRequest((AppProtos.GuildUtilityRequest)value, dest); break;
            case 57: WriteGuildUtilityResponse((AppProtos.GuildUtilityResponse)value, dest); break;
            case 58: WriteGvsValidationRequest((AppProtos.GvsValidationRequest)value, dest); break;
            case 59: WriteGvsValidationResponse((AppProtos.GvsValidationResponse)value, dest); break;
            case 60: WriteIapAttribute((AppProtos.IapAttribute)value, dest); break;
            case 61: WriteIdentifierV2((AppProtos.IdentifierV2)value, dest); break;
            case 62: WriteInitRequest((AppProtos.InitRequest)value, dest); break;
            case 63: WriteInitResponse((AppProtos.InitResponse)value, dest); break;
            case 64: WriteInventory((AppProtos.Inventory)value, dest); break;
            case 65: WriteItemPurchasesRequest((AppProtos.ItemPurchasesRequest)value, dest); break;
            case 66: WriteItemPurchasesResponse((AppProtos.ItemPurchasesResponse)value, dest); break;
            case 67: WriteItemQuantity((AppProtos.ItemQuantity)value, dest); break;
            case 68: WriteJoinGuildRequest((AppProtos.JoinGuildRequest)value, dest); break;
            case 69: WriteJoinGuildResponse((AppProtos.JoinGuildResponse)value, dest); break;
            case 70: WriteLeaderboardEntry((AppProtos.LeaderboardEntry)value, dest); break;
            case 71: WriteLeaderboardRequest((AppProtos.LeaderboardRequest)value, dest); break;
            case 72: WriteLeaderboardResponse((AppProtos.LeaderboardResponse)value, dest); break;
            case 73: WriteLoginRequest((AppProtos.LoginRequest)value, dest); break;
            case 74: WriteLoginResponse((AppProtos.LoginResponse)value, dest); break;
            // The writer name keeps only the nested type's simple name. The cast to
            // LoginResponse.Status is what ties key 75 to that type, not the method name
            // WriteStatus.
            case 75: WriteStatus((AppProtos.LoginResponse.Status)value, dest); break;
            case 76: WriteLongPollingRequest((AppProtos.LongPollingRequest)value, dest); break;
            case 77: WriteLongPollingResponse((AppProtos.LongPollingResponse)value, dest); break;
            case 78: WriteMapEntry((AppProtos.MapEntry)value, dest); break;
            case 79: WriteMember((AppProtos.Member)value, dest); break;
            case 80: WriteMergeRequest((AppProtos.MergeRequest)value, dest); break;
            case 81: WriteMergeResponse((AppProtos.MergeResponse)value, dest); break;
            case 82: WriteNotification((AppProtos.Notification)value, dest); break;
            case 83: WriteNotificationEnum((AppProtos.NotificationEnum)value, dest); break;
            case 84: WriteNotificationRequest((AppProtos.NotificationRequest)value, dest); break;
            case 85: WriteNotificationResponse((AppProtos.NotificationResponse)value, dest); break;
            case 86: WriteNotificationServerEvent((AppProtos.NotificationServerEvent)value, dest); break;
            case 87: WriteNotificationServerGeneral((AppProtos.NotificationServerGeneral)value, dest); break;
            case 88: WriteNotificationServerGift((AppProtos.NotificationServerGift)value, dest); break;
            // NotificationServerGiftType is nested in NotificationServerGift, so it takes key 89,
            // right after its parent at 88.
            case 89: WriteNotificationServerGiftType((AppProtos.NotificationServerGift.NotificationServerGiftType)value, dest); break;
            case 90: WriteNotificationServerSpecific((AppProtos.NotificationServerSpecific)value, dest); break;
            case 91: WriteNotificationServerSpecificGems((AppProtos.NotificationServerSpecificGems)value, dest); break;
            case 92: WriteNotificationServerSpecificGift((AppProtos.NotificationServerSpecificGift)value, dest); break;
            case 93: WriteNotificationUserAlbumBroadcast((AppProtos.NotificationUserAlbumBroadcast)value, dest); break;
            case 94: WriteNotificationUserFriendInvite((AppProtos.NotificationUserFriendInvite)value, dest); break;
            case 95: WriteNotificationUserGiftGive((AppProtos.NotificationUserGiftGive)value, dest); break;
            case 96: WriteNotificationUserGuildApply((AppProtos.NotificationUserGuildApply)value, dest); break;
            case 97: WriteNotificationUserGuildInvite((AppProtos.NotificationUserGuildInvite)value, dest); break;
            case 98: WriteNotificationUserGuildJoined((AppProtos.NotificationUserGuildJoined)value, dest); break;
            case 99: WriteNotificationUserGuildLeft((AppProtos.NotificationUserGuildLeft)value, dest); break;
            case 100: WriteNotificationUserGuildProject((AppProtos.NotificationUserGuildProject)value, dest); break;
            case 101: WriteNotificationUserGuildUpdate((AppProtos.NotificationUserGuildUpdate)value, dest); break;
            case 102: WriteNotificationUserPartyInvite((AppProtos.NotificationUserPartyInvite)value, dest); break;
            // MsgType is nested in NotificationUserPartyInvite and takes key 103, right after the
            // parent's 102. The next top-level message continues at 104.
            case 103: WriteMsgType((AppProtos.NotificationUserPartyInvite.MsgType)value, dest); break;
            case 104: WriteNotificationUserPrivateMsg((AppProtos.NotificationUserPrivateMsg)value, dest); break;
            case 105: WriteOnlineStatus((AppProtos.OnlineStatus)value, dest); break;
            case 106: WriteOnlineStatusRequest((AppProtos.OnlineStatusRequest)value, dest); break;
            case 107: WriteOnlineStatusResponse((AppProtos.OnlineStatusResponse)value, dest); break;
            case 108: WriteOperateType((AppProtos.OperateType)value, dest); break;
            case 109: WriteOsEnum((AppProtos.OsEnum)value, dest); break;
            case 110: WritePayloadSecurity((AppProtos.PayloadSecurity)value, dest); break;
            case 111: WritePriority((AppProtos.Priority)value, dest); break;
            case 112: WriteProject((AppProtos.Project)value, dest); break;
            case 113: WriteProjectMember((AppProtos.ProjectMember)value, dest); break;
            case 114: WriteProjectStatus((AppProtos.ProjectStatus)value, dest); break;
            case 115: WritePublishAlbumsRequest((AppProtos.PublishAlbumsRequest)value, dest); break;
            case 116: WritePublishAlbumsResponse((AppProtos.PublishAlbumsResponse)value, dest); break;
            case 117: WriteRankLeaderboard((AppProtos.RankLeaderboard)value, dest); break;
            case 118: WriteRankLeaderboardList((AppProtos.RankLeaderboardList)value, dest); break;
            case 119: WriteRankLeaderboardRequest((AppProtos.RankLeaderboardRequest)value, dest); break;
            case 120: WriteRankLeaderboardResponse((AppProtos.RankLeaderboardResponse)value, dest); break;
            case 121: WriteRecentAlbums((AppProtos.RecentAlbums)value, dest); break;
            case 122: WriteRecentAlbumsRequest((AppProtos.RecentAlbumsRequest)value, dest); break;
            case 123: WriteRecentAlbumsResponse((AppProtos.RecentAlbumsResponse)value, dest); break;
            case 124: WriteRegPushRequest((AppProtos.RegPushRequest)value, dest); break;
            case 125: WriteRegPushResponse((AppProtos.RegPushResponse)value, dest); break;
            case 126: WriteReportRequest((AppProtos.ReportRequest)value, dest); break;
            case 127: WriteReportResponse((AppProtos.ReportResponse)value, dest); break;
            case 128: WriteResetDBsRequest((AppProtos.ResetDBsRequest)value, dest); break;
            // Keys stay contiguous through the block below, with 129 here followed directly by
            // 130. Inserting a type in the middle of this order would shift every later key by
            // one, and each later case would have to move with it to keep the numbering without
            // gaps.
            case 129: WriteResetDBsResponse((AppProtos.ResetDBsResponse)value, dest); break;
            // SocialId.SocialIdTypeEnum follows SocialId at 143. SocialIdZenmetorId at 145 is a
            // separate top-level message.
            case 130: WriteResetPlayerRequest((AppProtos.ResetPlayerRequest)value, dest); break;
            // Most Request and Response types sit on consecutive keys with the request first, as
            // with 130 and 131 here. The writer for either half of a pair can therefore be found
            // next to the other.
            case 131: WriteResetPlayerResponse((AppProtos.ResetPlayerResponse)value, dest); break;
            case 132: WriteRoom((AppProtos.Room)value, dest); break;
            case 133: WriteRoomCribItem((AppProtos.RoomCribItem)value, dest); break;
            case 134: WriteSaveCribItemRequest((AppProtos.SaveCribItemRequest)value, dest); break;
            case 135: WriteSaveCribItemResponse((AppProtos.SaveCribItemResponse)value, dest); break;
            case 136: WriteSearchAlbumsRequest((AppProtos.SearchAlbumsRequest)value, dest); break;
            case 137: WriteSearchAlbumsResponse((AppProtos.SearchAlbumsResponse)value, dest); break;
            case 138: WriteSearchGuildRequest((AppProtos.SearchGuildRequest)value, dest); break;
            case 139: WriteSearchGuildResponse((AppProtos.SearchGuildResponse)value, dest); break;
            case 140: WriteSearchInventoryRequest((AppProtos.SearchInventoryRequest)value, dest); break;
            case 141: WriteSearchInventoryResponse((AppProtos.SearchInventoryResponse)value, dest); break;
            case 142: WriteSearchType((AppProtos.SearchType)value, dest); break;
            case 143: WriteSocialId((AppProtos.SocialId)value, dest); break;
            case 144: WriteSocialIdTypeEnum((AppProtos.SocialId.SocialIdTypeEnum)value, dest); break;
            case 145: WriteSocialIdZenmetorId((AppProtos.SocialIdZenmetorId)value, dest); break;
            case 146: WriteSortType((AppProtos.SortType)value, dest); break;
            case 147: WriteSourceType((AppProtos.SourceType)value, dest); break;
            case 148: WriteStrangerMatchRequest((AppProtos.StrangerMatchRequest)value, dest); break;
            case 149: WriteStrangerMatchResponse((AppProtos.StrangerMatchResponse)value, dest); break;
            case 150: WriteSyncRequest((AppProtos.SyncRequest)value, dest); break;
            case 151: WriteSyncResponse((AppProtos.SyncResponse)value, dest); break;
            case 152: WriteUpsertAlbumsRequest((AppProtos.UpsertAlbumsRequest)value, dest); break;
            case 153: WriteUpsertAlbumsResponse((AppProtos.UpsertAlbumsResponse)value, dest); break;
            case 154: WriteUser((AppProtos.User)value, dest); break;
            case 155: WriteUserBaseInfo((AppProtos.UserBaseInfo)value, dest); break;
            case 156: WriteUserFeed((AppProtos.UserFeed)value, dest); break;
            // FeedType is nested in UserFeed and takes key 157, right after UserFeed at 156. This
            // is the last nested type in the switch.
            case 157: WriteFeedType((AppProtos.UserFeed.FeedType)value, dest); break;
            case 158: WriteVoteAlbumsRequest((AppProtos.VoteAlbumsRequest)value, dest); break;
            // Key 159 is the highest, so the switch covers 160 types in all. Adding a type needs
            // both a new case here and a Write method that takes that type; without the case, its
            // key would write nothing, as described for unmatched keys.
            case 159: WriteVoteAlbumsResponse((AppProtos.VoteAlbumsResponse)value, dest); break;
        }
    }
}

/*
 * Encodes and decodes AckEntry messages and the two enums nested in AckEntry, using the protobuf
 * wire format, inside a TypeModel subclass. A static table, filled once in the static constructor,
 * maps 160 message and enum types to consecutive integer keys from 0 to 159. Each writer sends
 * field headers and values through ProtoWriter, maps enum members to fixed wire numbers and leaves
 * out default values. Each reader loops over the field headers from ProtoReader, maps wire numbers
 * back to enum members and creates the target object only when it needs one. Unknown fields are
 * kept as extension data by the reader and appended again by the writer, so they survive a round
 * trip.
 */
using AppProtos;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Environment = AppProtos.Environment;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps each registered type to its own integer key. The field is static, so every instance of
    /// the model shares one table. readonly fixes only the reference, and in this code entries are
    /// added only in the static constructor.
    /// </summary>
    private static readonly Dictionary<Type,int> knownTypes;

    /// <summary>
    /// Construction does no work. The only shared state is the static table, which the static
    /// constructor has already built.
    /// </summary>
    public MySerializer()
    {
    }

    /// <summary>
    /// The runtime runs this once, before the first use of MySerializer, so knownTypes is complete
    /// before any instance exists.
    /// </summary>
    static MySerializer()
    {
        // The capacity of 160 equals the number of Add calls below, so the table fills without
        // resizing. Adding further types still works; the dictionary just grows.
        knownTypes = new Dictionary<Type, int>(160);
        // Add throws ArgumentException on a duplicate type. Inside a static constructor that
        // surfaces as a TypeInitializationException on first use of MySerializer, so each type may
        // be listed only once. Keys 0 to 159 are each used exactly once.
        knownTypes.Add(typeof(AckEntry), 0);
        // Nested enums get entries of their own, separate from the message that contains them:
        // AckEntry is 0, AckEntry.AckType is 1 and AckEntry.NotificationType is 2.
        knownTypes.Add(typeof(AckEntry.AckType), 1);
        knownTypes.Add(typeof(AckEntry.NotificationType), 2);
        knownTypes.Add(typeof(AckRequest), 3);
        knownTypes.Add(typeof(AckResponse), 4);
        knownTypes.Add(typeof(Album), 5);
        knownTypes.Add(typeof(AnalyticsDataV2), 6);
        knownTypes.Add(typeof(AppstoreIapValidationRequest), 7);
        knownTypes.Add(typeof(AwardPlayerRequest), 8);
        knownTypes.Add(typeof(AwardPlayerResponse), 9);
        knownTypes.Add(typeof(AwardSubscriberRequest), 10);
        knownTypes.Add(typeof(AwardSubscriberResponse), 11);
        knownTypes.Add(typeof(CheckUserSubscrRequest), 12);
        knownTypes.Add(typeof(CheckUserSubscrResponse), 13);
        knownTypes.Add(typeof(CheckVotesRequest), 14);
        knownTypes.Add(typeof(CheckVotesResponse), 15);
        knownTypes.Add(typeof(CreateGuildRequest), 16);
        knownTypes.Add(typeof(CreateGuildResponse), 17);
        knownTypes.Add(typeof(CreateUserFeedRequest), 18);
        knownTypes.Add(typeof(CreateUserFeedResponse), 19);
        knownTypes.Add(typeof(CribItem), 20);
        knownTypes.Add(typeof(CribRequest), 21);
        knownTypes.Add(typeof(CribResponse), 22);
        knownTypes.Add(typeof(Currency), 23);
        knownTypes.Add(typeof(Currency.CurrencyType), 24);
        knownTypes.Add(typeof(DataMap), 25);
        knownTypes.Add(typeof(DeviceType), 26);
        knownTypes.Add(typeof(DisplayUserRequest), 27);
        knownTypes.Add(typeof(DisplayUserResponse), 28);
        // Environment here resolves to AppProtos.Environment through the alias among the using
        // directives, not to System.Environment.
        knownTypes.Add(typeof(Environment), 29);
        knownTypes.Add(typeof(Error), 30);
        knownTypes.Add(typeof(Error.ErrorMessage), 31);
        knownTypes.Add(typeof(ErrorCode), 32);
        knownTypes.Add(typeof(FindAlbumsRequest), 33);
        knownTypes.Add(typeof(FindAlbumsResponse), 34);
        knownTypes.Add(typeof(FindClothingInfoRequest), 35);
        knownTypes.Add(typeof(FindClothingInfoResponse), 36);
        knownTypes.Add(typeof(FindCurrentClothingRequest), 37);
        knownTypes.Add(typeof(FindCurrentClothingResponse), 38);
        knownTypes.Add(typeof(FindZenmetorIdsRequest), 39);
        knownTypes.Add(typeof(FindZenmetorIdsResponse), 40);
        knownTypes.Add(typeof(FindUserActiveAlbumsRequest), 41);
        knownTypes.Add(typeof(FindUserActiveAlbumsResponse), 42);
        knownTypes.Add(typeof(FindUserAlbumsRequest), 43);
        knownTypes.Add(typeof(FindUserAlbumsResponse), 44);
        knownTypes.Add(typeof(FindUserBaseInfoRequest), 45);
        knownTypes.Add(typeof(FindUserBaseInfoResponse), 46);
        knownTypes.Add(typeof(FindUserFeedsRequest), 47);
        knownTypes.Add(typeof(FindUserFeedsResponse), 48);
        knownTypes.Add(typeof(FriendsOnlineStatus), 49);
        knownTypes.Add(typeof(GetRoomCribItemRequest), 50);
        knownTypes.Add(typeof(GetRoomCribItemResponse), 51);
        // Keys follow the order of the Add calls, not the type names. For example,
        // ZenmetorIdClothing gets 52, between GetRoomCribItemResponse at 51 and
        // GoogleplayIapValidationRequest at 53.
        knownTypes.Add(typeof(ZenmetorIdClothing), 52);
        knownTypes.Add(typeof(GoogleplayIapValidationRequest), 53);
        knownTypes.Add(typeof(Guild), 54);
        knownTypes.Add(typeof(GuildCode), 55);
        knownTypes.Add(typeof(GuildUtilityRequest), 56);
        knownTypes.Add(typeof(GuildUtilityResponse), 57);
        knownTypes.Add(typeof(GvsValidationRequest), 58);
        knownTypes.Add(typeof(GvsValidationResponse), 59);
        knownTypes.Add(typeof(IapAttribute), 60);
        knownTypes.Add(typeof(IdentifierV2), 61);
        knownTypes.Add(typeof(InitRequest), 62);
        knownTypes.Add(typeof(InitResponse), 63);
        knownTypes.Add(typeof(Inventory), 64);
        knownTypes.Add(typeof(ItemPurchasesRequest), 65);
        knownTypes.Add(typeof(ItemPurchasesResponse), 66);
        knownTypes.Add(typeof(ItemQuantity), 67);
        knownTypes.Add(typeof(JoinGuildRequest), 68);
        knownTypes.Add(typeof(JoinGuildResponse), 69);
        knownTypes.Add(typeof(LeaderboardEntry), 70);
        knownTypes.Add(typeof(LeaderboardRequest), 71);
        knownTypes.Add(typeof(LeaderboardResponse), 72);
        knownTypes.Add(typeof(LoginRequest), 73);
        knownTypes.Add(typeof(LoginResponse), 74);
        knownTypes.Add(typeof(LoginResponse.Status), 75);
        knownTypes.Add(typeof(LongPollingRequest), 76);
        knownTypes.Add(typeof(LongPollingResponse), 77);
        knownTypes.Add(typeof(MapEntry), 78);
        knownTypes.Add(typeof(Member), 79);
        knownTypes.Add(typeof(MergeRequest), 80);
        knownTypes.Add(typeof(MergeResponse), 81);
        knownTypes.Add(typeof(Notification), 82);
        knownTypes.Add(typeof(NotificationEnum), 83);
        knownTypes.Add(typeof(NotificationRequest), 84);
        knownTypes.Add(typeof(NotificationResponse), 85);
        knownTypes.Add(typeof(NotificationServerEvent), 86);
        knownTypes.Add(typeof(NotificationServerGeneral), 87);
        knownTypes.Add(typeof(NotificationServerGift), 88);
        knownTypes.Add(typeof(NotificationServerGift.NotificationServerGiftType), 89);
        knownTypes.Add(typeof(NotificationServerSpecific), 90);
        knownTypes.Add(typeof(NotificationServerSpecificGems), 91);
        knownTypes.Add(typeof(NotificationServerSpecificGift), 92);
        knownTypes.Add(typeof(NotificationUserAlbumBroadcast), 93);
        knownTypes.Add(typeof(NotificationUserFriendInvite), 94);
        knownTypes.Add(typeof(NotificationUserGiftGive), 95);
        knownTypes.Add(typeof(NotificationUserGuildApply), 96);
        knownTypes.Add(typeof(NotificationUserGuildInvite), 97);
        knownTypes.Add(typeof(NotificationUserGuildJoined), 98);
        knownTypes.Add(typeof(NotificationUserGuildLeft), 99);
        knownTypes.Add(typeof(NotificationUserGuildProject), 100);
        knownTypes.Add(typeof(NotificationUserGuildUpdate), 101);
        knownTypes.Add(typeof(NotificationUserPartyInvite), 102);
        knownTypes.Add(typeof(NotificationUserPartyInvite.MsgType), 103);
        knownTypes.Add(typeof(NotificationUserPrivateMsg), 104);
        knownTypes.Add(typeof(OnlineStatus), 105);
        knownTypes.Add(typeof(OnlineStatusRequest), 106);
        knownTypes.Add(typeof(OnlineStatusResponse), 107);
        knownTypes.Add(typeof(OperateType), 108);
        knownTypes.Add(typeof(OsEnum), 109);
        knownTypes.Add(typeof(PayloadSecurity), 110);
        knownTypes.Add(typeof(Priority), 111);
        knownTypes.Add(typeof(Project), 112);
        knownTypes.Add(typeof(ProjectMember), 113);
        knownTypes.Add(typeof(ProjectStatus), 114);
        knownTypes.Add(typeof(PublishAlbumsRequest), 115);
        knownTypes.Add(typeof(PublishAlbumsResponse), 116);
        knownTypes.Add(typeof(RankLeaderboard), 117);
        knownTypes.Add(typeof(RankLeaderboardList), 118);
        knownTypes.Add(typeof(RankLeaderboardRequest), 119);
        knownTypes.Add(typeof(RankLeaderboardResponse), 120);
        knownTypes.Add(typeof(RecentAlbums), 121);
        knownTypes.Add(typeof(RecentAlbumsRequest), 122);
        knownTypes.Add(typeof(RecentAlbumsResponse), 123);
        knownTypes.Add(typeof(RegPushRequest), 124);
        knownTypes.Add(typeof(RegPushResponse), 125);
        knownTypes.Add(typeof(ReportRequest), 126);
        knownTypes.Add(typeof(ReportResponse), 127);
        knownTypes.Add(typeof(ResetDBsRequest), 128);
        knownTypes.Add(typeof(ResetDBsResponse), 129);
        knownTypes.Add(typeof(ResetPlayerRequest), 130);
        knownTypes.Add(typeof(ResetPlayerResponse), 131);
        knownTypes.Add(typeof(Room), 132);
        knownTypes.Add(typeof(RoomCribItem), 133);
        knownTypes.Add(typeof(SaveCribItemRequest), 134);
        knownTypes.Add(typeof(SaveCribItemResponse), 135);
        knownTypes.Add(typeof(SearchAlbumsRequest), 136);
        knownTypes.Add(typeof(SearchAlbumsResponse), 137);
        knownTypes.Add(typeof(SearchGuildRequest), 138);
        knownTypes.Add(typeof(SearchGuildResponse), 139);
        knownTypes.Add(typeof(SearchInventoryRequest), 140);
        knownTypes.Add(typeof(SearchInventoryResponse), 141);
        knownTypes.Add(typeof(SearchType), 142);
        knownTypes.Add(typeof(SocialId), 143);
        knownTypes.Add(typeof(SocialId.SocialIdTypeEnum), 144);
        knownTypes.Add(typeof(SocialIdZenmetorId), 145);
        knownTypes.Add(typeof(SortType), 146);
        knownTypes.Add(typeof(SourceType), 147);
        knownTypes.Add(typeof(StrangerMatchRequest), 148);
        knownTypes.Add(typeof(StrangerMatchResponse), 149);
        knownTypes.Add(typeof(SyncRequest), 150);
        knownTypes.Add(typeof(SyncResponse), 151);
        knownTypes.Add(typeof(UpsertAlbumsRequest), 152);
        knownTypes.Add(typeof(UpsertAlbumsResponse), 153);
        knownTypes.Add(typeof(User), 154);
        knownTypes.Add(typeof(UserBaseInfo), 155);
        knownTypes.Add(typeof(UserFeed), 156);
        knownTypes.Add(typeof(UserFeed.FeedType), 157);
        knownTypes.Add(typeof(VoteAlbumsRequest), 158);
        // Last entry: key 159 is the 160th type, which matches the initial capacity.
        knownTypes.Add(typeof(VoteAlbumsResponse), 159);
    }

    /// <summary>
    /// Writes field 1 (string), then field 2 and field 3 (enums as varints), then any stored
    /// extension data, in that order. obj must not be null, because the first step calls
    /// obj.GetType().
    /// </summary>
    private static void WriteAckEntry(AppProtos.AckEntry obj, ProtoWriter writer)
    {
        // Only an exact AckEntry passes. An instance of a derived type is rejected with an
        // exception, because this writer knows only the members of AckEntry itself.
        if (((object)obj.GetType()) != typeof(AppProtos.AckEntry)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AckEntry), obj.GetType());
        string notificationId = obj.notificationId;
        // Null and empty strings both produce no field 1. On reading, a missing field 1 leaves
        // notificationId at whatever the target object already holds.
        if (notificationId == null) {}
        else if(notificationId != "")
        {
            // Field 1 uses wire type String, which is length-delimited. For example, "hi" is
            // encoded as 0x0A (1 << 3 | 2), the length 0x02, then the two UTF-8 bytes.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The string itself, written after the header.
            ProtoWriter.WriteString(notificationId, writer);
        }
        // The member is copied into a local, so the comparison and the switch below read one
        // value.
        AppProtos.AckEntry.AckType ack = obj.ack;
        // ACCEPTED counts as the default and is omitted, which matches the reader leaving
        // ack untouched when field 2 is absent.
        if(ack != AppProtos.AckEntry.AckType.ACCEPTED)
        {
            // The enum is written as its wire number, not its CLR value: ACCEPTED is 1 and
            // REJECTED is 2. Changing these numbers breaks compatibility with data that
            // is already encoded.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            AppProtos.AckEntry.AckType ackValue = ack;
            switch(ackValue)
            {
                case AppProtos.AckEntry.AckType.ACCEPTED:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case AppProtos.AckEntry.AckType.REJECTED:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break;
                default:
                    // Any value with no named member, such as an integer cast to AckType, ends the
                    // write with an exception. By then the header for field 2 has already gone to
                    // the writer.
                    ProtoWriter.ThrowEnumException(writer, ackValue); // throw
                    break;
            }
        }
        // Handled in the same way as ack: a comparison with the default member, then a mapping to
        // a wire number.
        AppProtos.AckEntry.NotificationType type = obj.type;
        // NotificationUserFriendInvite counts as the default and is left out, in the same way as ack above.
        if(type != AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite)
        {
            // Wire numbers 1 to 17 follow the case order below. For example, NotificationServerSpecificGems
            // writes the header byte 0x18 (3 << 3 | 0) followed by the varint 0x08.
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            AppProtos.AckEntry.NotificationType typeValue = type;
            switch(typeValue)
            {
                case AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGiftGive:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildApply:
                    ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildInvite:
                    ProtoWriter.WriteInt32((int)4, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserPartyInvite:
                    ProtoWriter.WriteInt32((int)5, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecific:
                    ProtoWriter.WriteInt32((int)6, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecificGift:
                    ProtoWriter.WriteInt32((int)7, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecificGems:
                    ProtoWriter.WriteInt32((int)8, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast:
                    ProtoWriter.WriteInt32((int)9, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerGeneral:
                    ProtoWriter.WriteInt32((int)10, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerGift:
                    ProtoWriter.WriteInt32((int)11, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerEvent:
                    ProtoWriter.WriteInt32((int)12, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildJoined:
                    ProtoWriter.WriteInt32((int)13, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildLeft:
                    ProtoWriter.WriteInt32((int)14, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildUpdate:
                    ProtoWriter.WriteInt32((int)15, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserPrivateMsg:
                    ProtoWriter.WriteInt32((int)16, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildProject:
                    ProtoWriter.WriteInt32((int)17, writer);
                    break;
                default:
                    // A NotificationType value outside the 17 named members throws here, after the
                    // header for field 3 has been written.
                    ProtoWriter.ThrowEnumException(writer, typeValue); // throw
                    break;
            }
        }
        // Emits any unknown fields that ReadAckEntry stored on this object, after fields 1 to 3. A
        // message that was read and written again keeps those fields, but they move behind the
        // known ones. AckEntry must implement IExtensible, or the cast throws
        // InvalidCastException.
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(object)obj), writer);
    }

    /// <summary>
    /// Merges fields into obj, or into a new AckEntry if obj is null, until the reader reports the
    /// end of the message. A field that appears more than once overwrites the earlier value, so the
    /// last one wins. Fields missing from the input leave the object's existing values alone.
    /// </summary>
    private static AppProtos.AckEntry ReadAckEntry(AppProtos.AckEntry obj, ProtoReader reader)
    {
        // These starting values never reach obj: each enum case below either assigns a mapped
        // member or throws before obj.ack or obj.type is set.
        AppProtos.AckEntry.AckType ack = default(AppProtos.AckEntry.AckType);
        AppProtos.AckEntry.NotificationType type = default(AppProtos.AckEntry.NotificationType);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. Any
        // positive result is a field number to dispatch on.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
        switch(fieldNumber)
            {
            case 1:
                // The object is created on the first field of any number and handed to the reader
                // through NoteObject before any member is set. This pattern is repeated in every
                // case, so the first field seen may be any field. A caller-supplied obj is used as
                // given, and NoteObject is not called for it.
                if((object)obj == null) { AppProtos.AckEntry created = new AppProtos.AckEntry(); ProtoReader.NoteObject((object)created, reader); obj = created; }
                string notificationId = reader.ReadString();
                // Only a non-null string replaces the current value. With repeated field 1
                // entries, the last one is kept.
                if(notificationId != null) obj.notificationId = notificationId;
                break;
            case 2:
                if((object)obj == null) { AppProtos.AckEntry created = new AppProtos.AckEntry(); ProtoReader.NoteObject((object)created, reader); obj = created; }
                // Reads the varint payload. For example, the bytes 0x10 0x02 are field 2 with
                // value 2, which maps to REJECTED.
                int tokenValue0 = reader.ReadInt32();
                switch(tokenValue0)
                {
                case 1:
                    ack = AppProtos.AckEntry.AckType.ACCEPTED;
                    break;
                case 2:
                    ack = AppProtos.AckEntry.AckType.REJECTED;
                    break;
                default:
                    // A wire number other than 1 or 2, for example 3, throws. Members already
                    // stored from earlier fields stay on obj.
                    reader.ThrowEnumException(typeof(AppProtos.AckEntry.AckType), tokenValue0); // throw
                    break;
                }
                // Assigned only after a successful mapping, so an exception above leaves obj.ack
                // unchanged.
                obj.ack = ack;
                break;
            case 3:
                if((object)obj == null) { AppProtos.AckEntry created = new AppProtos.AckEntry(); ProtoReader.NoteObject((object)created, reader); obj = created; }
                // Uses the same wire numbers 1 to 17 as WriteAckEntry. For example, 0x18 0x0D is
                // field 3 with value 13, which maps to NotificationUserGuildJoined.
                int tokenValue1 = reader.ReadInt32();
                switch(tokenValue1)
                {
                case 1:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite;
                    break;
                case 2:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGiftGive;
                    break;
                case 3:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildApply;
                    break;
                case 4:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildInvite;
                    break;
                case 5:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserPartyInvite;
                    break;
                case 6:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerSpecific;
                    break;
                case 7:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerSpecificGift;
                    break;
                case 8:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerSpecificGems;
                    break;
                case 9:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast;
                    break;
                case 10:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerGeneral;
                    break;
                case 11:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerGift;
                    break;
                case 12:
                    type = AppProtos.AckEntry.NotificationType.NotificationServerEvent;
                    break;
                case 13:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildJoined;
                    break;
                case 14:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildLeft;
                    break;
                case 15:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildUpdate;
                    break;
                case 16:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserPrivateMsg;
                    break;
                case 17:
                    type = AppProtos.AckEntry.NotificationType.NotificationUserGuildProject;
                    break;
                default:
                    // A value of 0 or above 17 throws before obj.type is touched.
                    reader.ThrowEnumException(typeof(AppProtos.AckEntry.NotificationType), tokenValue1); // throw
                    break;
                }
                obj.type = type;
                break;
            default:
                if((object)obj == null) { AppProtos.AckEntry created = new AppProtos.AckEntry(); ProtoReader.NoteObject((object)created, reader); obj = created; }
                // Any field number other than 1, 2 or 3, for example 4, is stored as extension
                // data on obj rather than dropped, so WriteAckEntry can append it again later.
                reader.AppendExtensionData(((ProtoBuf.IExtensible)(object)obj));
                break;
            }
        }
        // Empty input, where the first header read is already 0, still returns a new AckEntry, so
        // the result is never null.
        if((object)obj == null) { AppProtos.AckEntry created = new AppProtos.AckEntry(); ProtoReader.NoteObject((object)created, reader); obj = created; }
        return obj;
    }

    /// <summary>
    /// Writes the enum on its own as field 1. Unlike the member inside AckEntry, it is written even
    /// when it holds ACCEPTED.
    /// </summary>
    private static void WriteAckType(AppProtos.AckEntry.AckType value, ProtoWriter writer)
    {
        {
            // For ACCEPTED this produces two bytes: the header 0x08 (1 << 3 | 0), then 0x01.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            AppProtos.AckEntry.AckType enumValue = value;
            switch(enumValue)
            {
                case AppProtos.AckEntry.AckType.ACCEPTED:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case AppProtos.AckEntry.AckType.REJECTED:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break;
                // A value outside ACCEPTED and REJECTED throws after the header has already been
                // written.
                default:
                    ProtoWriter.ThrowEnumException(writer, enumValue); // throw
                    break;
            }
        }
    }

    /// <summary>
    /// Reads only a varint payload, with no field header, so the reader must already be positioned
    /// at the value. The result depends only on the number read.
    /// </summary>
    private static AppProtos.AckEntry.AckType ReadAckType(AppProtos.AckEntry.AckType value, ProtoReader reader)
    {
        AppProtos.AckEntry.AckType result = default(AppProtos.AckEntry.AckType);
        // 1 maps to ACCEPTED and 2 to REJECTED, the inverse of WriteAckType. Any other number
        // throws, so result is never returned at its default.
        int tokenValue0 = reader.ReadInt32();
        switch(tokenValue0)
        {
            case 1:
                result = AppProtos.AckEntry.AckType.ACCEPTED;
                break;
            case 2:
                result = AppProtos.AckEntry.AckType.REJECTED;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.AckEntry.AckType), tokenValue0); // throw
                break;
        }
        return result;
    }

    /// <summary>
    /// Writes a standalone NotificationType as field 1, using the same wire numbers as field 3 of
    /// AckEntry; NotificationUserFriendInvite is written here as well.
    /// </summary>
    private static void WriteNotificationType(AppProtos.AckEntry.NotificationType value, ProtoWriter writer)
    {
        {
            // For NotificationUserGuildProject this produces 0x08, then 0x11, since 17 is 0x11.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            AppProtos.AckEntry.NotificationType enumValue = value;
            switch(enumValue)
            {
                case AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite:
                    ProtoWriter.WriteInt32((int)1, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGiftGive:
                    ProtoWriter.WriteInt32((int)2, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildApply:
                    ProtoWriter.WriteInt32((int)3, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildInvite:
                    ProtoWriter.WriteInt32((int)4, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserPartyInvite:
                    ProtoWriter.WriteInt32((int)5, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecific:
                    ProtoWriter.WriteInt32((int)6, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecificGift:
                    ProtoWriter.WriteInt32((int)7, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerSpecificGems:
                    ProtoWriter.WriteInt32((int)8, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast:
                    ProtoWriter.WriteInt32((int)9, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerGeneral:
                    ProtoWriter.WriteInt32((int)10, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerGift:
                    ProtoWriter.WriteInt32((int)11, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationServerEvent:
                    ProtoWriter.WriteInt32((int)12, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildJoined:
                    ProtoWriter.WriteInt32((int)13, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildLeft:
                    ProtoWriter.WriteInt32((int)14, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildUpdate:
                    ProtoWriter.WriteInt32((int)15, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserPrivateMsg:
                    ProtoWriter.WriteInt32((int)16, writer);
                    break;
                case AppProtos.AckEntry.NotificationType.NotificationUserGuildProject:
                    ProtoWriter.WriteInt32((int)17, writer);
                    break;
                default:
                    // A value with no named member throws, with the field 1 header already
                    // written.
                    ProtoWriter.ThrowEnumException(writer, enumValue); // throw
                    break;
            }
        }
    }

    /// <summary>
    /// Inverse of WriteNotificationType. It reads only the varint payload and maps 1 to 17 back to
    /// the members in the same order.
    /// </summary>
    private static AppProtos.AckEntry.NotificationType ReadNotificationType(AppProtos.AckEntry.NotificationType value, ProtoReader reader)
    {
        AppProtos.AckEntry.NotificationType result = default(AppProtos.AckEntry.NotificationType);
        // ReadInt32 reads a varint; for example, the byte 0x0C decodes to 12, which gives
        // NotificationServerEvent.
        int tokenValue0 = reader.ReadInt32();
        // The same mapping as field 3 in ReadAckEntry. 0, negative numbers and values above 17 all
        // reach the default branch.
        switch(tokenValue0)
        {
            case 1:
                result = AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite;
                break;
            case 2:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGiftGive;
                break;
            case 3:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildApply;
                break;
            case 4:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildInvite;
                break;
            case 5:
                result = AppProtos.AckEntry.NotificationType.NotificationUserPartyInvite;
                break;
            case 6:
                result = AppProtos.AckEntry.NotificationType.NotificationServerSpecific;
                break;
            case 7:
                result = AppProtos.AckEntry.NotificationType.NotificationServerSpecificGift;
                break;
            case 8:
                result = AppProtos.AckEntry.NotificationType.NotificationServerSpecificGems;
                break;
            case 9:
                result = AppProtos.AckEntry.NotificationType.NotificationUserAlbumBroadcast;
                break;
            case 10:
                result = AppProtos.AckEntry.NotificationType.NotificationServerGeneral;
                break;
            case 11:
                result = AppProtos.AckEntry.NotificationType.NotificationServerGift;
                break;
            case 12:
                result = AppProtos.AckEntry.NotificationType.NotificationServerEvent;
                break;
            case 13:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildJoined;
                break;
            case 14:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildLeft;
                break;
            case 15:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildUpdate;
                break;
            case 16:
                result = AppProtos.AckEntry.NotificationType.NotificationUserPrivateMsg;
                break;
            case 17:
                result = AppProtos.AckEntry.NotificationType.NotificationUserGuildProject;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.AckEntry.NotificationType), tokenValue0); // throw
                break;
        }
        // Always one of the 17 named members, because every other input throws first.
        return result;
    }

}

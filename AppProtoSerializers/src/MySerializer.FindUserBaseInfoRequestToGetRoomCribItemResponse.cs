/*
 * Converts several request and response messages to and from the protobuf wire format by driving
 * protobuf-net's ProtoReader and ProtoWriter directly. Each Write method first rejects any subtype
 * of the exact message type. It then emits the known fields in ascending field-number order,
 * skipping default values, and appends any stored extension data last. Each Read method loops over
 * field headers and creates the target instance lazily, registering it with NoteObject. It
 * dispatches on the field number and keeps unrecognised fields as extension data, so a
 * read-then-write cycle can carry them along. Nested messages are wrapped in
 * StartSubItem/EndSubItem pairs and handed to the matching Read or Write method of the same class.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a FindUserBaseInfoRequest from the reader. Field 1 is a nested
    /// PayloadSecurity, field 2 is a repeated string, and any other field number is stored as
    /// extension data. When the caller passes an existing instance, the fields read are merged into
    /// that object instead of a new one being made.
    /// </summary>
    private static FindUserBaseInfoRequest ReadFindUserBaseInfoRequest(FindUserBaseInfoRequest _value, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each pass handles one field, or one run of consecutive entries of a repeated
        // field.
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    // The instance is created lazily and registered with NoteObject before its
                    // content is read. The reader therefore has an object for this position even
                    // when the first field seen is an unknown one.
                    if (_value == null) {
                        _value = new FindUserBaseInfoRequest();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    // Unknown field numbers are kept rather than dropped, so a later write can
                    // replay them through AppendExtensionData.
                    reader.AppendExtensionData((IExtensible)_value);
                } else {
                    if (_value == null) {
                        _value = new FindUserBaseInfoRequest();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    List<string> zenmetorIds = _value.zenmetorIds;
                    if (zenmetorIds == null)
                        zenmetorIds = new List<string>();
                    // Remembering the current field number lets TryReadFieldHeader keep consuming
                    // back-to-back entries of field 2. For example, three consecutive field-2
                    // strings "a", "b", "c" are all read in one pass of this do-while. The first
                    // header with a different number stops the inner loop and is handled by the
                    // outer while.
                    int field = reader.FieldNumber;
                    do
                        zenmetorIds.Add(reader.ReadString());
                    while (reader.TryReadFieldHeader(field));
                }
            } else {
                if (_value == null) {
                    _value = new FindUserBaseInfoRequest();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                // The PayloadSecurity already present, if any, is passed in. A second occurrence
                // of field 1 then merges into it instead of replacing it.
                PayloadSecurity input = _value.payloadSecurity;
                // StartSubItem confines reading to the length-prefixed nested message. EndSubItem
                // must be called afterwards with the same token so the reader returns to the outer
                // message's position; skipping it would misalign every following field.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                // A null result leaves the current payloadSecurity untouched and moves on to the
                // next field.
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        // A message with no fields at all still yields a fresh instance, so this method does not
        // return null.
        if (_value == null) {
            _value = new FindUserBaseInfoRequest();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a FindUserBaseInfoResponse as field 1 (PayloadSecurity), field 2 (Error) and field 3
    /// (repeated UserBaseInfo). Every nested message is a length-delimited sub-item, and null
    /// members are omitted entirely.
    /// </summary>
    private static void WriteFindUserBaseInfoResponse(FindUserBaseInfoResponse valueIn, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance throws through
        // ThrowUnexpectedSubtype, because this writer emits only the fields of this one type.
        if (((object)valueIn).GetType() != typeof(FindUserBaseInfoResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(FindUserBaseInfoResponse), ((object)valueIn).GetType());
        PayloadSecurity payloadSecurity = valueIn.payloadSecurity;
        if (payloadSecurity != null) {
            // WireType.String is protobuf's length-delimited wire type. It is used here for an
            // embedded message, not for text.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem opens a length-prefixed region for the nested message. EndSubItem with
            // the same token closes it once WritePayloadSecurity has written the body, and the two
            // calls must stay paired.
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        Error error = valueIn.error;
        if (error != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)error, dest);
            WriteError(error, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        List<UserBaseInfo> userBaseInfos = valueIn.userBaseInfos;
        // An empty list writes nothing, just like a null list, so a reader sees no difference
        // between the two.
        if (userBaseInfos != null) {
            List<UserBaseInfo>.Enumerator enumerator = userBaseInfos.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    UserBaseInfo current = enumerator.Current;
                    // Each element gets its own field-3 header and sub-item rather than a packed
                    // block. This matches the reader, which loops over consecutive field-3
                    // headers.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken headerValue = ProtoWriter.StartSubItem((object)current, dest);
                    WriteUserBaseInfo(current, dest);
                    ProtoWriter.EndSubItem(headerValue, dest);
                }
            } finally {
                ((IDisposable)enumerator).Dispose();
            }
        }
        // Extension data captured during an earlier read is written after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a FindUserBaseInfoResponse. Fields 1 (PayloadSecurity) and 2 (Error) merge into any
    /// existing values, field 3 reads UserBaseInfo entries one sub-item at a time, and any other
    /// field number becomes extension data.
    /// </summary>
    private static FindUserBaseInfoResponse ReadFindUserBaseInfoResponse(FindUserBaseInfoResponse _value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (_value == null) {
                            _value = new FindUserBaseInfoResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        reader.AppendExtensionData((IExtensible)_value);
                    } else {
                        if (_value == null) {
                            _value = new FindUserBaseInfoResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        List<UserBaseInfo> userBaseInfos = _value.userBaseInfos;
                        if (userBaseInfos == null)
                            userBaseInfos = new List<UserBaseInfo>();
                        // The field number is saved so the do-while below keeps reading while the
                        // next header is again field 3.
                        int field = reader.FieldNumber;
                        do {
                            List<UserBaseInfo> list = userBaseInfos;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read starting from null, so every entry is a new
                            // UserBaseInfo rather than a merge into an earlier one.
                            UserBaseInfo userBaseInfo = ReadUserBaseInfo((UserBaseInfo)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(userBaseInfo);
                        } while (reader.TryReadFieldHeader(field));
                    }
                } else {
                    if (_value == null) {
                        _value = new FindUserBaseInfoResponse();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    // Same merge pattern as field 1: a repeated field 2 is combined with the Error
                    // already on the object. A null result keeps the old value.
                    Error input = _value.error;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Error error = ReadError(input, reader);
                    ProtoReader.EndSubItem(token, reader);
                    Error error1 = error;
                    if (error1 == null)
                        continue;
                    _value.error = error1;
                }
            } else {
                if (_value == null) {
                    _value = new FindUserBaseInfoResponse();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                PayloadSecurity input = _value.payloadSecurity;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        if (_value == null) {
            _value = new FindUserBaseInfoResponse();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a FindUserFeedsRequest as fields 1 to 5. Null or empty strings, a false desc and a
    /// zero pageSize are skipped, so these defaults take no bytes on the wire and read back as the
    /// defaults.
    /// </summary>
    private static void WriteFindUserFeedsRequest(FindUserFeedsRequest valueIn, ProtoWriter dest)
    {
        if (((object)valueIn).GetType() != typeof(FindUserFeedsRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(FindUserFeedsRequest), ((object)valueIn).GetType());
        PayloadSecurity payloadSecurity = valueIn.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        string zenmetorId = valueIn.zenmetorId;
        // Both null and "" are treated as absent; a reader therefore cannot tell them apart.
        if (zenmetorId != null && zenmetorId != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(zenmetorId, dest);
        }
        // Only true is written. False is what a reader is left with when field 3 is absent, so
        // omitting it loses nothing.
        if (valueIn.desc) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(valueIn.desc, dest);
        }
        string lastFeedId = valueIn.lastFeedId;
        if (lastFeedId != null && lastFeedId != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(lastFeedId, dest);
        }
        int pageSize = valueIn.pageSize;
        // Only 0 is omitted. A negative pageSize is still written, and WriteInt32 encodes
        // negatives as a ten-byte varint.
        if (pageSize != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(pageSize, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a FindUserFeedsRequest. Scalar fields overwrite any earlier value, so when a field
    /// appears twice the last occurrence wins. Field 1 instead merges into the existing
    /// PayloadSecurity.
    /// </summary>
    private static FindUserFeedsRequest ReadFindUserFeedsRequest(FindUserFeedsRequest _value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (num != 5) {
                                if (_value == null) {
                                    _value = new FindUserFeedsRequest();
                                    ProtoReader.NoteObject((object)_value, reader);
                                }
                                reader.AppendExtensionData((IExtensible)_value);
                            } else {
                                if (_value == null) {
                                    _value = new FindUserFeedsRequest();
                                    ProtoReader.NoteObject((object)_value, reader);
                                }
                                // Field 5 is read as a plain int32 varint, which matches
                                // WriteInt32 in the writer.
                                int num1 = reader.ReadInt32();
                                _value.pageSize = num1;
                            }
                        } else {
                            if (_value == null) {
                                _value = new FindUserFeedsRequest();
                                ProtoReader.NoteObject((object)_value, reader);
                            }
                            string str = reader.ReadString();
                            // A null string leaves the existing lastFeedId in place; any non-null
                            // string, including an empty one, replaces it.
                            if (str != null)
                                _value.lastFeedId = str;
                        }
                    } else {
                        if (_value == null) {
                            _value = new FindUserFeedsRequest();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        // desc takes whatever value arrives, so an explicit false on the wire
                        // clears a true set earlier.
                        bool flag = reader.ReadBoolean();
                        _value.desc = flag;
                    }
                } else {
                    if (_value == null) {
                        _value = new FindUserFeedsRequest();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    string str = reader.ReadString();
                    if (str != null)
                        _value.zenmetorId = str;
                }
            } else {
                if (_value == null) {
                    _value = new FindUserFeedsRequest();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                PayloadSecurity input = _value.payloadSecurity;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        if (_value == null) {
            _value = new FindUserFeedsRequest();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a FindUserFeedsResponse with the same layout as the other responses: field 1
    /// PayloadSecurity, field 2 Error and field 3 repeated UserFeed. Each present nested message is
    /// a sub-item.
    /// </summary>
    private static void WriteFindUserFeedsResponse(FindUserFeedsResponse valueIn, ProtoWriter dest)
    {
        if (((object)valueIn).GetType() != typeof(FindUserFeedsResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(FindUserFeedsResponse), ((object)valueIn).GetType());
        PayloadSecurity payloadSecurity = valueIn.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        Error error = valueIn.error;
        if (error != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)error, dest);
            WriteError(error, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        List<UserFeed> feeds = valueIn.feeds;
        if (feeds != null) {
            // Elements are written in list order, and the reader appends them in the same order.
            List<UserFeed>.Enumerator enumerator = feeds.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    UserFeed current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken headerValue = ProtoWriter.StartSubItem((object)current, dest);
                    WriteUserFeed(current, dest);
                    ProtoWriter.EndSubItem(headerValue, dest);
                }
            } finally {
                ((IDisposable)enumerator).Dispose();
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a FindUserFeedsResponse. Field 1 and field 2 merge into the existing nested values,
    /// field 3 reads UserFeed entries in runs of consecutive headers, and other fields become
    /// extension data.
    /// </summary>
    private static FindUserFeedsResponse ReadFindUserFeedsResponse(FindUserFeedsResponse _value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (_value == null) {
                            _value = new FindUserFeedsResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        reader.AppendExtensionData((IExtensible)_value);
                    } else {
                        if (_value == null) {
                            _value = new FindUserFeedsResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        List<UserFeed> feeds = _value.feeds;
                        if (feeds == null)
                            feeds = new List<UserFeed>();
                        int field = reader.FieldNumber;
                        do {
                            List<UserFeed> list = feeds;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each feed is read from null, so every list entry is an independent
                            // new UserFeed.
                            UserFeed userFeed = ReadUserFeed((UserFeed)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(userFeed);
                        } while (reader.TryReadFieldHeader(field));
                    }
                } else {
                    if (_value == null) {
                        _value = new FindUserFeedsResponse();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    Error input = _value.error;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Error error = ReadError(input, reader);
                    ProtoReader.EndSubItem(token, reader);
                    Error error1 = error;
                    if (error1 == null)
                        continue;
                    _value.error = error1;
                }
            } else {
                if (_value == null) {
                    _value = new FindUserFeedsResponse();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                PayloadSecurity input = _value.payloadSecurity;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        if (_value == null) {
            _value = new FindUserFeedsResponse();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a FriendsOnlineStatus as field 1 (the id string, when non-empty) and field 2 (the
    /// status as a varint enum number).
    /// </summary>
    private static void WriteFriendsOnlineStatus(FriendsOnlineStatus valueIn, ProtoWriter dest)
    {
        if (((object)valueIn).GetType() != typeof(FriendsOnlineStatus))
            TypeModel.ThrowUnexpectedSubtype(typeof(FriendsOnlineStatus), ((object)valueIn).GetType());
        string zenmetorId = valueIn.zenmetorId;
        // A null or empty id is omitted and reads back as the default.
        if (zenmetorId != null && zenmetorId != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(zenmetorId, dest);
        }
        OnlineStatus status = valueIn.status;
        // ONLINE is the zero default and is omitted, so a reader that finds no
        // field 2 gets the default status.
        if (status != OnlineStatus.ONLINE) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            // Members are mapped explicitly to wire numbers: OFFLINE is 1 and BUSY is 2. Any
            // enum value outside the listed members throws through ThrowEnumException instead of
            // being sent.
            switch (status) {
                case OnlineStatus.ONLINE:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case OnlineStatus.OFFLINE:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case OnlineStatus.BUSY:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(dest, (object)status);
                    break;
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a FriendsOnlineStatus by switching on FieldNumber rather than by nested comparisons.
    /// Field 1 sets the id, field 2 maps a wire number to a status, and any other field number is
    /// kept as extension data.
    /// </summary>
    private static FriendsOnlineStatus ReadFriendsOnlineStatus(FriendsOnlineStatus _value, ProtoReader reader)
    {
        // onlineStatus lives outside the loop, but each recognised wire number reassigns it before
        // it is stored, so the stored status always comes from the field just read.
        OnlineStatus onlineStatus = default(OnlineStatus);
        while (reader.ReadFieldHeader() > 0) {
            switch (reader.FieldNumber) {
                case 1:
                    if (_value == null) {
                        _value = new FriendsOnlineStatus();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    string str = reader.ReadString();
                    // A null string ends this case without changing zenmetorId.
                    if (str == null)
                        break;
                    _value.zenmetorId = str;
                    break;
                case 2:
                    if (_value == null) {
                        _value = new FriendsOnlineStatus();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    int num1 = reader.ReadInt32();
                    // Wire numbers map back to members as 0 ONLINE, 1 OFFLINE and 2 BUSY. For
                    // example, reading 2 stores BUSY, while any other number such as 5 goes to
                    // ThrowEnumException.
                    switch (num1) {
                        case 0:
                            onlineStatus = OnlineStatus.ONLINE;
                            break;
                        case 1:
                            onlineStatus = OnlineStatus.OFFLINE;
                            break;
                        case 2:
                            onlineStatus = OnlineStatus.BUSY;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(OnlineStatus), num1);
                            break;
                    }
                    OnlineStatus onlineStatus1 = onlineStatus;
                    _value.status = onlineStatus1;
                    break;
                default:
                    if (_value == null) {
                        _value = new FriendsOnlineStatus();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    reader.AppendExtensionData((IExtensible)_value);
                    break;
            }
        }
        // When field 2 never appears, status keeps the value the new instance starts with.
        if (_value == null) {
            _value = new FriendsOnlineStatus();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a GetRoomCribItemRequest. Field 1 is PayloadSecurity, field 2 is playerId when it is
    /// non-empty, and field 3 carries one entry per roomId string.
    /// </summary>
    private static void WriteGetRoomCribItemRequest(GetRoomCribItemRequest valueIn, ProtoWriter dest)
    {
        if (((object)valueIn).GetType() != typeof(GetRoomCribItemRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(GetRoomCribItemRequest), ((object)valueIn).GetType());
        PayloadSecurity payloadSecurity = valueIn.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        string playerId = valueIn.playerId;
        if (playerId != null && playerId != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(playerId, dest);
        }
        List<string> roomId = valueIn.roomId;
        if (roomId != null) {
            List<string>.Enumerator enumerator = roomId.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    // Each string in the list, including an empty one, gets its own field-3 header
                    // and value. For example, ["r1", ""] produces two field-3 entries.
                    string current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(current, dest);
                }
            } finally {
                ((IDisposable)enumerator).Dispose();
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a GetRoomCribItemRequest. It merges field 1 into the existing PayloadSecurity,
    /// overwrites playerId from field 2, reads runs of field-3 strings and keeps any other field as
    /// extension data.
    /// </summary>
    private static GetRoomCribItemRequest ReadGetRoomCribItemRequest(GetRoomCribItemRequest _value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (_value == null) {
                            _value = new GetRoomCribItemRequest();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        reader.AppendExtensionData((IExtensible)_value);
                    } else {
                        if (_value == null) {
                            _value = new GetRoomCribItemRequest();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        List<string> roomId = _value.roomId;
                        if (roomId == null)
                            roomId = new List<string>();
                        // The saved field number lets the loop consume consecutive field-3 strings
                        // without going back through the outer dispatch.
                        int field = reader.FieldNumber;
                        do
                            roomId.Add(reader.ReadString());
                        while (reader.TryReadFieldHeader(field));
                    }
                } else {
                    if (_value == null) {
                        _value = new GetRoomCribItemRequest();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    // A null string leaves playerId as it was; otherwise the latest occurrence
                    // wins.
                    string str = reader.ReadString();
                    if (str != null)
                        _value.playerId = str;
                }
            } else {
                if (_value == null) {
                    _value = new GetRoomCribItemRequest();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                PayloadSecurity input = _value.payloadSecurity;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        if (_value == null) {
            _value = new GetRoomCribItemRequest();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Writes a GetRoomCribItemResponse as field 1 PayloadSecurity, field 2 Error and field 3
    /// repeated RoomCribItem. Each present nested message is a length-delimited sub-item.
    /// </summary>
    private static void WriteGetRoomCribItemResponse(GetRoomCribItemResponse valueIn, ProtoWriter dest)
    {
        if (((object)valueIn).GetType() != typeof(GetRoomCribItemResponse))
            TypeModel.ThrowUnexpectedSubtype(typeof(GetRoomCribItemResponse), ((object)valueIn).GetType());
        PayloadSecurity payloadSecurity = valueIn.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        Error error = valueIn.error;
        if (error != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken headerValue = ProtoWriter.StartSubItem((object)error, dest);
            WriteError(error, dest);
            ProtoWriter.EndSubItem(headerValue, dest);
        }
        List<RoomCribItem> cribRoomData = valueIn.cribRoomData;
        if (cribRoomData != null) {
            List<RoomCribItem>.Enumerator enumerator = cribRoomData.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    RoomCribItem current = enumerator.Current;
                    // Each RoomCribItem gets its own header and sub-item, in list order.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken headerValue = ProtoWriter.StartSubItem((object)current, dest);
                    WriteRoomCribItem(current, dest);
                    ProtoWriter.EndSubItem(headerValue, dest);
                }
            } finally {
                ((IDisposable)enumerator).Dispose();
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
    /// <summary>
    /// Reads a GetRoomCribItemResponse. Fields 1 and 2 merge into the existing nested values, field
    /// 3 reads RoomCribItem entries, and unknown fields become extension data.
    /// </summary>
    private static GetRoomCribItemResponse ReadGetRoomCribItemResponse(GetRoomCribItemResponse _value, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (_value == null) {
                            _value = new GetRoomCribItemResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        reader.AppendExtensionData((IExtensible)_value);
                    } else {
                        if (_value == null) {
                            _value = new GetRoomCribItemResponse();
                            ProtoReader.NoteObject((object)_value, reader);
                        }
                        List<RoomCribItem> cribRoomData = _value.cribRoomData;
                        if (cribRoomData == null)
                            cribRoomData = new List<RoomCribItem>();
                        int field = reader.FieldNumber;
                        do {
                            List<RoomCribItem> list = cribRoomData;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each RoomCribItem is read from null, so no entry is merged into
                            // another.
                            RoomCribItem roomCribItem = ReadRoomCribItem((RoomCribItem)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(roomCribItem);
                        } while (reader.TryReadFieldHeader(field));
                    }
                } else {
                    if (_value == null) {
                        _value = new GetRoomCribItemResponse();
                        ProtoReader.NoteObject((object)_value, reader);
                    }
                    Error input = _value.error;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    Error error = ReadError(input, reader);
                    ProtoReader.EndSubItem(token, reader);
                    Error error1 = error;
                    // A null Error result keeps whatever error was already set.
                    if (error1 == null)
                        continue;
                    _value.error = error1;
                }
            } else {
                if (_value == null) {
                    _value = new GetRoomCribItemResponse();
                    ProtoReader.NoteObject((object)_value, reader);
                }
                PayloadSecurity input = _value.payloadSecurity;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PayloadSecurity payloadSecurity = ReadPayloadSecurity(input, reader);
                ProtoReader.EndSubItem(token, reader);
                PayloadSecurity payloadSecurity1 = payloadSecurity;
                if (payloadSecurity1 == null)
                    continue;
                _value.payloadSecurity = payloadSecurity1;
            }
        }
        if (_value == null) {
            _value = new GetRoomCribItemResponse();
            ProtoReader.NoteObject((object)_value, reader);
        }
        return _value;
    }
    /// <summary>
    /// Encodes ZenmetorIdClothing as field 1 the id, field 2 raw clothing bytes and field 3
    /// username.
    /// </summary>
    private static void WriteZenmetorIdClothing(ZenmetorIdClothing valueIn, ProtoWriter dest)
    {
        // The exact-type check rejects subclasses before any bytes are written for this message.
        if (((object)valueIn).GetType() != typeof(ZenmetorIdClothing))
            TypeModel.ThrowUnexpectedSubtype(typeof(ZenmetorIdClothing), ((object)valueIn).GetType());
        string zenmetorId = valueIn.zenmetorId;
        if (zenmetorId != null && zenmetorId != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(zenmetorId, dest);
        }
        byte[] currentClothing = valueIn.currentClothing;
        // Unlike the strings, the byte array is written whenever it is non-null, even with length
        // zero. An empty array therefore still produces a field-2 header followed by a zero
        // length.
        if (currentClothing != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteBytes(currentClothing, dest);
        }
        string username = valueIn.username;
        // username follows the same rule as zenmetorId: null and "" are both skipped.
        if (username != null && username != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(username, dest);
        }
        // Extension data goes last, after the three known fields.
        ProtoWriter.AppendExtensionData((IExtensible)valueIn, dest);
    }
}

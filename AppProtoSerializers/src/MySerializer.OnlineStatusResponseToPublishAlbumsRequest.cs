/*
 * Converts the AppProtos message and enum types handled here to and from the protobuf wire format,
 * as one part of a TypeModel whose methods call each other. Each message writer emits only fields
 * that differ from their defaults, wraps nested messages in length-prefixed
 * StartSubItem/EndSubItem pairs and delegates to the matching writer; for example, both
 * WriteOnlineStatusResponse and WritePublishAlbumsRequest call WritePayloadSecurity for field 1.
 * Each reader loops over field headers until its scope ends, creates its object lazily or merges
 * into one passed in, and stores unknown fields as extension data so the writers can emit them
 * again. Enum helpers map members to fixed wire numbers in both directions and send anything else
 * to ThrowEnumException.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : TypeModel {
    /// <summary>
    /// Writes payloadSecurity as field 1, each friendsOnlineStatus entry as its own field 2 and
    /// error as field 3, all length-delimited; a null reference skips its field. Field 1 starts
    /// with tag byte 0x0A, which is (1 &lt;&lt; 3) | 2 for wire type String.
    /// </summary>
    private static void WriteOnlineStatusResponse(AppProtos.OnlineStatusResponse value, ProtoWriter writer) {
        // An instance whose runtime type is a subclass throws here instead of being written with
        // only the base fields; a null value would fail on GetType, so callers in this file test
        // for null first.
        if (value.GetType() != typeof(AppProtos.OnlineStatusResponse)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.OnlineStatusResponse), value.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token pairs with the EndSubItem below, which closes the length-prefixed region;
            // sub-items must nest, so the inner writer has to close every sub-item it opens before
            // control returns here.
            SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<AppProtos.FriendsOnlineStatus> friendsOnlineStatus = value.friendsOnlineStatus;
        if (friendsOnlineStatus != null) {
            // A repeated field carries no count on the wire: three entries produce three separate
            // field-2 records, and an empty list writes nothing, exactly like a null list.
            foreach (AppProtos.FriendsOnlineStatus status in friendsOnlineStatus) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(status, writer);
                WriteFriendsOnlineStatus(status, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        AppProtos.Error error = value.error;
        if (error != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Writes back, after the known fields, any unknown fields that the reader stored through
        // AppendExtensionData, so fields this mapping does not handle survive a read-then-write
        // round trip.
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges fields into value when one is passed, otherwise builds a new object; ReadFieldHeader
    /// returns 0 at the end of the current message or sub-item, which ends the loop.
    /// </summary>
    private static AppProtos.OnlineStatusResponse ReadOnlineStatusResponse(AppProtos.OnlineStatusResponse value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created only once a first field is seen, and NoteObject registers it
            // with the reader right after creation, before any nested read runs.
            if (value == null) {
                value = new AppProtos.OnlineStatusResponse();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1: {
                    // Passing the existing payloadSecurity makes a repeated field 1 merge into the
                    // same object rather than replace it: a later userId overwrites the earlier
                    // one, while fields absent from the second copy keep their earlier values.
                    AppProtos.PayloadSecurity existing = value.payloadSecurity;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (payloadSecurity != null) {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2: {
                    List<AppProtos.FriendsOnlineStatus> list = value.friendsOnlineStatus;
                    if (list == null) {
                        list = new List<AppProtos.FriendsOnlineStatus>();
                    }
                    // TryReadFieldHeader consumes the next header only when it carries this same
                    // field number, so adjacent field-2 records are read in one pass, and entries
                    // separated by other fields come back through the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each entry starts from null, so list items never share or merge state
                        // with one another.
                        AppProtos.FriendsOnlineStatus item = ReadFriendsOnlineStatus(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 3: {
                    AppProtos.Error existing = value.error;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    AppProtos.Error error = ReadError(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (error != null) {
                        value.error = error;
                    }
                    break;
                }
                // Unknown field numbers, for example a field 4, are kept as extension data rather
                // than dropped, so WriteOnlineStatusResponse can emit them again.
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty message, with zero bytes inside its sub-item, never enters the loop; this
        // fallback still returns a registered fresh object, so the result is never null.
        if (value == null) {
            value = new AppProtos.OnlineStatusResponse();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Writes the enum as a one-field wrapper, field 1 with varint wire type, using explicit wire
    /// numbers 1 to 12 taken from this table; for example, DEMOTE is written as tag byte 0x08
    /// followed by value byte 0x08.
    /// </summary>
    private static void WriteOperateType(AppProtos.OperateType value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case AppProtos.OperateType.SET_TO_PUBLIC:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case AppProtos.OperateType.SET_TO_PRIVATE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case AppProtos.OperateType.LEAVE_GUILD:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case AppProtos.OperateType.APPROVE_APPLICATION:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case AppProtos.OperateType.IGNORE_APPLICATION:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case AppProtos.OperateType.KICK_OUT:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case AppProtos.OperateType.PROMOTE:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case AppProtos.OperateType.DEMOTE:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case AppProtos.OperateType.CHECK_UPDATE:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case AppProtos.OperateType.GET_PROJECT_LIST:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case AppProtos.OperateType.JOIN_PROJECT:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case AppProtos.OperateType.SYNC_PROJECT:
                ProtoWriter.WriteInt32(12, writer);
                break;
            // Any value outside the twelve named members, such as an integer cast to the enum,
            // throws instead of writing a number that ReadOperateType would reject.
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Maps wire numbers 1 to 12 back to members with the inverse of WriteOperateType's table; raw
    /// 0 or 13 reach the default case and go to ThrowEnumException.
    /// </summary>
    private static AppProtos.OperateType ReadOperateType(AppProtos.OperateType value, ProtoReader reader) {
        AppProtos.OperateType result = default;
        int raw = reader.ReadInt32();
        switch (raw) {
            case 1:
                result = AppProtos.OperateType.SET_TO_PUBLIC;
                break;
            case 2:
                result = AppProtos.OperateType.SET_TO_PRIVATE;
                break;
            case 3:
                result = AppProtos.OperateType.LEAVE_GUILD;
                break;
            case 4:
                result = AppProtos.OperateType.APPROVE_APPLICATION;
                break;
            case 5:
                result = AppProtos.OperateType.IGNORE_APPLICATION;
                break;
            case 6:
                result = AppProtos.OperateType.KICK_OUT;
                break;
            case 7:
                result = AppProtos.OperateType.PROMOTE;
                break;
            case 8:
                result = AppProtos.OperateType.DEMOTE;
                break;
            case 9:
                result = AppProtos.OperateType.CHECK_UPDATE;
                break;
            case 10:
                result = AppProtos.OperateType.GET_PROJECT_LIST;
                break;
            case 11:
                result = AppProtos.OperateType.JOIN_PROJECT;
                break;
            case 12:
                result = AppProtos.OperateType.SYNC_PROJECT;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.OperateType), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Uses the same wrapper shape as WriteOperateType, with wire numbers 1 to 5; Mac, for
    /// instance, becomes the bytes 0x08 0x05.
    /// </summary>
    private static void WriteOsEnum(AppProtos.OsEnum value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case AppProtos.OsEnum.iOS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case AppProtos.OsEnum.Android:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case AppProtos.OsEnum.Facebook:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case AppProtos.OsEnum.PC:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case AppProtos.OsEnum.Mac:
                ProtoWriter.WriteInt32(5, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.OsEnum ReadOsEnum(AppProtos.OsEnum value, ProtoReader reader) {
        AppProtos.OsEnum result = default;
        int raw = reader.ReadInt32();
        // The mapping must stay symmetric with WriteOsEnum; for example, raw 3 has to stay Facebook on
        // both sides.
        switch (raw) {
            case 1:
                result = AppProtos.OsEnum.iOS;
                break;
            case 2:
                result = AppProtos.OsEnum.Android;
                break;
            case 3:
                result = AppProtos.OsEnum.Facebook;
                break;
            case 4:
                result = AppProtos.OsEnum.PC;
                break;
            case 5:
                result = AppProtos.OsEnum.Mac;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.OsEnum), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Strings are written only when neither null nor empty, and syncSeq only when it is non-zero,
    /// so a default object serializes to no bytes apart from any extension data.
    /// </summary>
    private static void WritePayloadSecurity(AppProtos.PayloadSecurity value, ProtoWriter writer) {
        if (value.GetType() != typeof(AppProtos.PayloadSecurity)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.PayloadSecurity), value.GetType());
        }
        string userId = value.userId;
        if (userId != null && userId != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(userId, writer);
        }
        string zenmetorId = value.zenmetorId;
        if (zenmetorId != null && zenmetorId != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(zenmetorId, writer);
        }
        string sessionKey = value.sessionKey;
        if (sessionKey != null && sessionKey != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(sessionKey, writer);
        }
        // syncSeq is an unsigned varint: 300 is sent as header 0x20 and then the bytes 0xAC 0x02,
        // and values above long.MaxValue still fit because WriteUInt64 takes the full ulong range.
        ulong syncSeq = value.syncSeq;
        if (syncSeq != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(syncSeq, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Merges into value: a string field that arrives overwrites the stored one, and a field that
    /// never arrives leaves the property as it was, which matters because WritePayloadSecurity
    /// omits empty strings and a zero syncSeq.
    /// </summary>
    private static AppProtos.PayloadSecurity ReadPayloadSecurity(AppProtos.PayloadSecurity value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new AppProtos.PayloadSecurity();
                ProtoReader.NoteObject(value, reader);
            }
            string text;
            switch (field) {
                case 1:
                    text = reader.ReadString();
                    // The null check keeps a previously set value if ReadString yields null; an
                    // empty string read from the wire is not null and is still assigned.
                    if (text != null) {
                        value.userId = text;
                    }
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        value.zenmetorId = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null) {
                        value.sessionKey = text;
                    }
                    break;
                case 4:
                    // Assigned directly with no zero check, so an explicit 0 on the wire does
                    // reset a non-zero syncSeq during a merge.
                    value.syncSeq = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new AppProtos.PayloadSecurity();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Each member has a fixed wire number (MEDIUM 1, HIGH 2, URGENT 3, LOW 4), so comparing wire
    /// values numerically does not put LOW first, and a peer must decode with this exact table.
    /// </summary>
    private static void WritePriority(AppProtos.Priority value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case AppProtos.Priority.MEDIUM:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case AppProtos.Priority.HIGH:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case AppProtos.Priority.URGENT:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case AppProtos.Priority.LOW:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Inverse table of WritePriority; raw 0 and anything above 4 go to ThrowEnumException.
    /// </summary>
    private static AppProtos.Priority ReadPriority(AppProtos.Priority value, ProtoReader reader) {
        AppProtos.Priority result = default;
        int raw = reader.ReadInt32();
        switch (raw) {
            case 1:
                result = AppProtos.Priority.MEDIUM;
                break;
            case 2:
                result = AppProtos.Priority.HIGH;
                break;
            case 3:
                result = AppProtos.Priority.URGENT;
                break;
            case 4:
                result = AppProtos.Priority.LOW;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.Priority), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes up to twelve fields in ascending field order, skipping each one that holds its
    /// default: 0 for numbers, null or empty for strings and null for the members list.
    /// </summary>
    private static void WriteProject(AppProtos.Project value, ProtoWriter writer) {
        if (value.GetType() != typeof(AppProtos.Project)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Project), value.GetType());
        }
        // For example, an id of 150 becomes the bytes 0x08 0x96 0x01: tag 0x08 for field 1 as a
        // varint, then 150 split into 7-bit groups.
        long id = value.id;
        if (id != 0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(id, writer);
        }
        string type = value.type;
        if (type != null && type != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(type, writer);
        }
        AppProtos.ProjectStatus status = value.status;
        // This compares the enum with 0, and PS_NONE is also written as 0 below. Whenever
        // PS_NONE has underlying value 0, it is never sent and the reader must treat an absent
        // field 3 as that state.
        if (status != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (status) {
                case AppProtos.ProjectStatus.PS_NONE:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case AppProtos.ProjectStatus.PS_START:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case AppProtos.ProjectStatus.PS_COMPLETED:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case AppProtos.ProjectStatus.PS_EXPIRED:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }
        // A negative progress is non-zero and so is written; as a plain int32 varint, a value such
        // as -1 occupies ten bytes on the wire.
        int progress = value.progress;
        if (progress != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(progress, writer);
        }
        int goal = value.goal;
        if (goal != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(goal, writer);
        }
        int maxMembers = value.maxMembers;
        if (maxMembers != 0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(maxMembers, writer);
        }
        long timeStarted = value.timeStarted;
        if (timeStarted != 0L) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(timeStarted, writer);
        }
        // Members go out as repeated field 8, each wrapped in its own length-prefixed sub-item, in
        // list order.
        List<AppProtos.ProjectMember> members = value.members;
        if (members != null) {
            foreach (AppProtos.ProjectMember member in members) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(member, writer);
                WriteProjectMember(member, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int ttlInMinute = value.ttlInMinute;
        if (ttlInMinute != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ttlInMinute, writer);
        }
        int memberSize = value.memberSize;
        if (memberSize != 0) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(memberSize, writer);
        }
        string rewards = value.rewards;
        if (rewards != null && rewards != "") {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(rewards, writer);
        }
        string cities = value.cities;
        if (cities != null && cities != "") {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(cities, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes Project fields in whatever order they arrive; each scalar field overwrites its
    /// property, so if id appears twice, the last one wins.
    /// </summary>
    private static AppProtos.Project ReadProject(AppProtos.Project value, ProtoReader reader) {
        // Holds the decoded status between the inner switch and the assignment to value.status;
        // raw 0 is accepted there and becomes PS_NONE, which matches WriteProjectStatus's table.
        AppProtos.ProjectStatus status = default;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new AppProtos.Project();
                ProtoReader.NoteObject(value, reader);
            }
            string text;
            switch (field) {
                case 1:
                    value.id = reader.ReadInt64();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null) {
                        value.type = text;
                    }
                    break;
                case 3: {
                    int raw = reader.ReadInt32();
                    switch (raw) {
                        case 0:
                            status = AppProtos.ProjectStatus.PS_NONE;
                            break;
                        case 1:
                            status = AppProtos.ProjectStatus.PS_START;
                            break;
                        case 2:
                            // Because the writer omits status when it equals 0, a PS_NONE
                            // project usually arrives with no field 3 at all; the property then
                            // keeps whatever the object already held, which is the enum default
                            // only for a fresh object.
                            status = AppProtos.ProjectStatus.PS_COMPLETED;
                            break;
                        case 3:
                            status = AppProtos.ProjectStatus.PS_EXPIRED;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(AppProtos.ProjectStatus), raw);
                            break;
                    }
                    value.status = status;
                    break;
                }
                case 4:
                    value.progress = reader.ReadInt32();
                    break;
                case 5:
                    value.goal = reader.ReadInt32();
                    break;
                case 6:
                    value.maxMembers = reader.ReadInt32();
                    break;
                case 7:
                    value.timeStarted = reader.ReadInt64();
                    break;
                case 8: {
                    List<AppProtos.ProjectMember> list = value.members;
                    if (list == null) {
                        list = new List<AppProtos.ProjectMember>();
                    }
                    // fieldNumber is 8 here, and TryReadFieldHeader(8) keeps the loop going across
                    // adjacent member records; it stops at the first header with a different
                    // number or at the end of the message.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each member is decoded fresh from null, so two members with the same
                        // zenmetorId both stay in the list.
                        AppProtos.ProjectMember member = ReadProjectMember(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(member);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 9:
                    // ttlInMinute and memberSize are read as plain int32 values with no range
                    // check, so a negative value that WriteProject wrote comes back unchanged.
                    value.ttlInMinute = reader.ReadInt32();
                    break;
                case 10:
                    value.memberSize = reader.ReadInt32();
                    break;
                case 11:
                    text = reader.ReadString();
                    if (text != null) {
                        value.rewards = text;
                    }
                    break;
                case 12:
                    text = reader.ReadString();
                    if (text != null) {
                        value.cities = text;
                    }
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A Project message with no fields still yields a new registered Project, so the result is
        // never null.
        if (value == null) {
            value = new AppProtos.Project();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// The nested member uses field 1 for zenmetorId and field 2 for progress; both are omitted
    /// when empty or 0.
    /// </summary>
    private static void WriteProjectMember(AppProtos.ProjectMember value, ProtoWriter writer) {
        // Uses the same subtype guard as the other message writers, so every element of a members
        // list must be exactly a ProjectMember.
        if (value.GetType() != typeof(AppProtos.ProjectMember)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ProjectMember), value.GetType());
        }
        string zenmetorId = value.zenmetorId;
        if (zenmetorId != null && zenmetorId != "") {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(zenmetorId, writer);
        }
        int progress = value.progress;
        if (progress != 0) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(progress, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// ReadProject calls this with null for every list entry, so each member starts fresh;
    /// zenmetorId and progress stay at their defaults when the writer omitted them as empty or 0.
    /// </summary>
    private static AppProtos.ProjectMember ReadProjectMember(AppProtos.ProjectMember value, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                value = new AppProtos.ProjectMember();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field) {
                case 1: {
                    string text = reader.ReadString();
                    if (text != null) {
                        value.zenmetorId = text;
                    }
                    break;
                }
                case 2:
                    value.progress = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        if (value == null) {
            value = new AppProtos.ProjectMember();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    /// <summary>
    /// Unlike the check inside WriteProject, this standalone wrapper writes the field-1 header
    /// before the switch for every value, so PS_NONE goes out explicitly as the bytes 0x08 0x00.
    /// </summary>
    private static void WriteProjectStatus(AppProtos.ProjectStatus value, ProtoWriter writer) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value) {
            case AppProtos.ProjectStatus.PS_NONE:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case AppProtos.ProjectStatus.PS_START:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case AppProtos.ProjectStatus.PS_COMPLETED:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case AppProtos.ProjectStatus.PS_EXPIRED:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.ProjectStatus ReadProjectStatus(AppProtos.ProjectStatus value, ProtoReader reader) {
        AppProtos.ProjectStatus result = default;
        // Reads one varint; a raw value above 3 or below 0, such as -1, goes to
        // ThrowEnumException.
        int raw = reader.ReadInt32();
        switch (raw) {
            // 0 is a valid value here because PS_NONE has wire number 0, unlike the other
            // enums in this file, which reject 0.
            case 0:
                result = AppProtos.ProjectStatus.PS_NONE;
                break;
            case 1:
                result = AppProtos.ProjectStatus.PS_START;
                break;
            case 2:
                result = AppProtos.ProjectStatus.PS_COMPLETED;
                break;
            case 3:
                result = AppProtos.ProjectStatus.PS_EXPIRED;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.ProjectStatus), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Follows the same layout as WriteOnlineStatusResponse: payloadSecurity is field 1 and each
    /// album is a separate length-delimited field 2, with WriteAlbum writing an album's contents.
    /// </summary>
    private static void WritePublishAlbumsRequest(AppProtos.PublishAlbumsRequest value, ProtoWriter writer) {
        if (value.GetType() != typeof(AppProtos.PublishAlbumsRequest)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.PublishAlbumsRequest), value.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if (payloadSecurity != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        List<AppProtos.Album> albums = value.albums;
        if (albums != null) {
            // Albums appear on the wire in list order; a list of two albums yields two field-2
            // records, each starting with tag byte 0x12, which is (2 << 3) | 2.
            foreach (AppProtos.Album album in albums) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(album, writer);
                WriteAlbum(album, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured on an earlier read are appended last, after the known fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }
}

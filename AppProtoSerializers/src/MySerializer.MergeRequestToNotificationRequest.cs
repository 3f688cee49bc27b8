/*
 * Converts MergeRequest, MergeResponse, Notification, NotificationEnum and NotificationRequest
 * objects to and from the protobuf wire format through protobuf-net's ProtoWriter and ProtoReader.
 * Each write routine emits only fields that differ from their default. It frames each nested
 * message as a length-prefixed sub-item and hands the body to the matching Write routine, then
 * finishes with any stored unknown fields. Each read routine loops over field headers, creates its
 * object on the first field or at the end, and hands nested sub-items to the matching Read
 * routine. NotificationEnum travels as fixed wire numbers 1 to 8 rather than its own numeric
 * values, so the writer and reader tables must stay in step.
 */
using AppProtos;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    #region Write routines
    /// <summary>
    /// Writes only the body fields of a MergeRequest in field-number order 1 to 5. The header and
    /// length prefix for the message itself come from the caller, the same way this class frames
    /// the nested messages it writes.
    /// </summary>
    private static void WriteMergeRequest(MergeRequest obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass could carry fields this routine knows
        // nothing about, so it is rejected instead of being written partly.
        if(obj.GetType() != typeof(MergeRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(MergeRequest), obj.GetType());
        PayloadSecurity __local1 = obj.payloadSecurity;
        if(__local1!=null) {
            // Field 1 is length-delimited (WireType.String). StartSubItem reserves room for the
            // length prefix and EndSubItem fills it in once WritePayloadSecurity has written the
            // body. A null payloadSecurity writes nothing, so a reader keeps whatever value its
            // target already holds.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local1, dest);
            WritePayloadSecurity(__local1, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        string __local2 = obj.selectedZenmetorId;
        // Null and empty strings are both skipped, so a reader cannot tell them apart. After a
        // round trip, either one leaves the target object's existing value in place.
        if(__local2!=null && __local2 != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(__local2, dest);
        }
        // Field 3 follows the same null-or-empty skip as field 2.
        string __local3 = obj.currentZenmetorId;
        if(__local3!=null && __local3 != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(__local3, dest);
        }
        // Field 4 uses the same skip rule.
        string __local4 = obj.zenmetorId1;
        if(__local4!=null && __local4 != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(__local4, dest);
        }
        // Field 5 uses the same skip rule.
        string __local5 = obj.zenmetorId2;
        if(__local5!=null && __local5 != "") {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(__local5, dest);
        }
        // Fields kept as extension data when this object was read are appended after the known
        // fields, so unknown field numbers survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Same pattern as WriteMergeRequest with three optional nested messages, numbered 1 to 3. Each
    /// null one is left out entirely.
    /// </summary>
    private static void WriteMergeResponse(MergeResponse obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(MergeResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(MergeResponse), obj.GetType());
        PayloadSecurity __local1 = obj.payloadSecurity;
        if(__local1!=null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local1, dest);
            WritePayloadSecurity(__local1, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        User __local2 = obj.user;
        if(__local2!=null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local2, dest);
            WriteUser(__local2, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        // The three fields are independent. Nothing here stops a response from carrying both a
        // user and an error.
        Error __local3 = obj.error;
        if(__local3!=null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local3, dest);
            WriteError(__local3, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static void WriteNotification(Notification obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(Notification)) TypeModel.ThrowUnexpectedSubtype(typeof(Notification), obj.GetType());
        // A time of 0 is not written, so a reader leaves time as it was. A real value of 0 cannot
        // be told apart from an absent one.
        long __local1 = obj.time;
        if(__local1!=0L) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(__local1, dest);
        }
        NotificationEnum __local2 = obj.type;
        // NONE is never written, because it is treated as the default. A reader gets it
        // back only if a newly built Notification already has type NONE. Changing the skip
        // value or the constructor default breaks the round trip for that type.
        if(__local2!=NotificationEnum.NONE) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);

            // Each member maps to a fixed wire number instead of the enum's own numeric value. For
            // example, PROMOTE_TO_OFFICER goes out as varint 6. The NONE case maps to 1 but cannot
            // be reached here because of the check above.
            switch(__local2)
            {
                case NotificationEnum.NONE:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                case NotificationEnum.APPLICATION:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case NotificationEnum.ADD:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case NotificationEnum.REMOVE:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case NotificationEnum.PROMOTE_TO_FOUNDER:
                    ProtoWriter.WriteInt32(5, dest);
                    break;
                case NotificationEnum.PROMOTE_TO_OFFICER:
                    ProtoWriter.WriteInt32(6, dest);
                    break;
                case NotificationEnum.DEMOTE_TO_OFFICER:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case NotificationEnum.DEMOTE_TO_MEMBER:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                // A value outside the eight named members, such as an integer cast to the enum,
                // goes to ThrowEnumException instead of being written.
                default:
                    ProtoWriter.ThrowEnumException(dest, __local2);
                    break;
            }
        }
        // Field 3 is a nested Member, framed as a length-prefixed sub-item and skipped when null.
        Member __local3 = obj.member;
        if(__local3!=null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local3, dest);
            WriteMember(__local3, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Writes a standalone enum value as field 1 using the same 1-to-8 table as WriteNotification.
    /// This routine has no default check, so NONE is written here as 1.
    /// </summary>
    private static void WriteNotificationEnum(NotificationEnum obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

        switch(obj)
        {
            case NotificationEnum.NONE:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case NotificationEnum.APPLICATION:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case NotificationEnum.ADD:
                ProtoWriter.WriteInt32(3, dest);
                break;
            case NotificationEnum.REMOVE:
                ProtoWriter.WriteInt32(4, dest);
                break;
            case NotificationEnum.PROMOTE_TO_FOUNDER:
                ProtoWriter.WriteInt32(5, dest);
                break;
            case NotificationEnum.PROMOTE_TO_OFFICER:
                ProtoWriter.WriteInt32(6, dest);
                break;
            case NotificationEnum.DEMOTE_TO_OFFICER:
                ProtoWriter.WriteInt32(7, dest);
                break;
            case NotificationEnum.DEMOTE_TO_MEMBER:
                ProtoWriter.WriteInt32(8, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, obj);
                break;
        }
    }
    /// <summary>
    /// Writes the seven notification lists as repeated fields 2 to 8. Each element gets its own
    /// field header and length-prefixed sub-item, with no packed encoding. A null list and an empty
    /// list both write nothing. Lists go out in field-number order and keep their element order.
    /// </summary>
    private static void WriteNotificationRequest(NotificationRequest obj, ProtoWriter dest)
    {
        if(obj.GetType() != typeof(NotificationRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(NotificationRequest), obj.GetType());
        PayloadSecurity __local1 = obj.payloadSecurity;
        if(__local1!=null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken myToken = ProtoWriter.StartSubItem(__local1, dest);
            WritePayloadSecurity(__local1, dest);
            ProtoWriter.EndSubItem(myToken, dest);
        }
        List<NotificationUserGiftGive> __local2 = obj.notificationUserGiftGives;
        if(__local2!=null)
        {
            // One header per element. The reader gathers adjacent elements with the same field
            // number back into a single run.
            foreach(NotificationUserGiftGive loopLocal in __local2)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserGiftGive(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 3 follows the same per-element framing as field 2.
        List<NotificationUserFriendInvite> __local3 = obj.notificationUserFriendInvites;
        if(__local3!=null)
        {
            foreach(NotificationUserFriendInvite loopLocal in __local3)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserFriendInvite(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 4 follows the same per-element framing.
        List<NotificationUserGuildApply> __local4 = obj.notificationUserGuildApplies;
        if(__local4!=null)
        {
            foreach(NotificationUserGuildApply loopLocal in __local4)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserGuildApply(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 5 follows the same per-element framing.
        List<NotificationUserGuildInvite> __local5 = obj.notificationUserGuildInvites;
        if(__local5!=null)
        {
            foreach(NotificationUserGuildInvite loopLocal in __local5)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserGuildInvite(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 6 follows the same per-element framing.
        List<NotificationUserPartyInvite> __local6 = obj.notificationUserPartyInvites;
        if(__local6!=null)
        {
            foreach(NotificationUserPartyInvite loopLocal in __local6)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserPartyInvite(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 7 follows the same per-element framing.
        List<NotificationUserAlbumBroadcast> __local7 = obj.notificationUserAlbumBroadcasts;
        if(__local7!=null)
        {
            foreach(NotificationUserAlbumBroadcast loopLocal in __local7)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserAlbumBroadcast(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Field 8 follows the same per-element framing.
        List<NotificationUserPrivateMsg> __local8 = obj.notificationUserPrivateMsgs;
        if(__local8!=null)
        {
            foreach(NotificationUserPrivateMsg loopLocal in __local8)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                SubItemToken myToken = ProtoWriter.StartSubItem(loopLocal, dest);
                WriteNotificationUserPrivateMsg(loopLocal, dest);
                ProtoWriter.EndSubItem(myToken, dest);
            }
        }
        // Unknown fields kept from an earlier read are written after all seven lists.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #endregion
    #region Read routines
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current sub-item or
    /// stream. If obj is passed in, fields are written into it in place. Otherwise a new
    /// MergeRequest is made when the first field arrives.
    /// </summary>
    private static MergeRequest ReadMergeRequest(MergeRequest obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)

        {
            switch (num)
            {
                case 1:
                    // NoteObject registers the new instance with the reader as soon as it exists,
                    // before any of its nested content is read.
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    // The current payloadSecurity is handed to ReadPayloadSecurity so it can be
                    // filled in place. A repeated field 1 is therefore read into the same instance
                    // instead of replacing it.
                    PayloadSecurity __local1 = obj.payloadSecurity;
                    SubItemToken myToken = ProtoReader.StartSubItem(source);
                    PayloadSecurity __local1new = ReadPayloadSecurity(__local1, source);
                    ProtoReader.EndSubItem(myToken, source);
                    // A null result leaves the existing value untouched.
                    if ((__local1new != null))
                    {
                        obj.payloadSecurity = __local1new;
                    }
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    // Each string case simply assigns, so when a field number repeats, the last
                    // occurrence wins.
                    string __local2 = source.ReadString();
                    if ((__local2 != null))
                    {
                        obj.selectedZenmetorId = __local2;
                    }
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    string __local3 = source.ReadString();
                    if ((__local3 != null))
                    {
                        obj.currentZenmetorId = __local3;
                    }
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    string __local4 = source.ReadString();
                    if ((__local4 != null))
                    {
                        obj.zenmetorId1 = __local4;
                    }
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    string __local5 = source.ReadString();
                    if ((__local5 != null))
                    {
                        obj.zenmetorId2 = __local5;
                    }
                    break;
                // Unknown field numbers are stored as extension data on obj, which lets
                // WriteMergeRequest write them back out through AppendExtensionData.
                default:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still yields a new object, so the method never returns null.
        if(obj == null) ProtoReader.NoteObject(obj = new MergeRequest(), source);
        var ret = obj;
        return ret;
    }
    /// <summary>
    /// Reverse of WriteMergeResponse. Each nested message is read into the existing field value
    /// when one is present.
    /// </summary>
    private static MergeResponse ReadMergeResponse(MergeResponse obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)

        {
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeResponse(), source);
                    PayloadSecurity __local1 = obj.payloadSecurity;
                    SubItemToken myToken = ProtoReader.StartSubItem(source);
                    PayloadSecurity __local1new = ReadPayloadSecurity(__local1, source);
                    ProtoReader.EndSubItem(myToken, source);
                    if ((__local1new != null))
                    {
                        obj.payloadSecurity = __local1new;
                    }
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeResponse(), source);
                    User __local2 = obj.user;
                    // myToken was declared in the case 1 section. Locals declared in a switch
                    // section are in scope for the whole switch block, so cases 2 and 3 assign it
                    // instead of redeclaring it.
                    myToken = ProtoReader.StartSubItem(source);
                    User __local2new = ReadUser(__local2, source);
                    ProtoReader.EndSubItem(myToken, source);
                    if ((__local2new != null))
                    {
                        obj.user = __local2new;
                    }
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeResponse(), source);
                    Error __local3 = obj.error;
                    myToken = ProtoReader.StartSubItem(source);
                    Error __local3new = ReadError(__local3, source);
                    ProtoReader.EndSubItem(myToken, source);
                    if ((__local3new != null))
                    {
                        obj.error = __local3new;
                    }
                    break;
                default:
                    // Unrecognised field numbers are kept as extension data, as in
                    // ReadMergeRequest.
                    if(obj == null) ProtoReader.NoteObject(obj = new MergeResponse(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still produces a fresh MergeResponse.
        if(obj == null) ProtoReader.NoteObject(obj = new MergeResponse(), source);
        var ret = obj;
        return ret;
    }
    /// <summary>
    /// Reverse of WriteNotification. Fields absent from the wire keep whatever value obj, or a new
    /// Notification, already holds.
    /// </summary>
    private static Notification ReadNotification(Notification obj, ProtoReader source)
    {
        // localType holds the decoded type for case 2. If field 2 repeats, both localType and
        // obj.type are overwritten, so the last value wins.
        NotificationEnum localType = default(NotificationEnum);
        int num;
        while((num = source.ReadFieldHeader()) > 0)

        {
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new Notification(), source);
                    // time is assigned with no zero check, so an explicit 0 on the wire does
                    // overwrite an existing value.
                    long __local1 = source.ReadInt64();
                    obj.time = __local1;
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new Notification(), source);
                    int __local2value = source.ReadInt32();
                    // Inverse of the writer's table, mapping wire 1 to 8 back to the members. For
                    // example, varint 6 becomes PROMOTE_TO_OFFICER. Wire 1 decodes to NONE even
                    // though WriteNotification never sends it.
                    switch(__local2value)
                    {
                        case 1:
                            localType = NotificationEnum.NONE;
                            break;
                        case 2:
                            localType = NotificationEnum.APPLICATION;
                            break;
                        case 3:
                            localType = NotificationEnum.ADD;
                            break;
                        case 4:
                            localType = NotificationEnum.REMOVE;
                            break;
                        case 5:
                            localType = NotificationEnum.PROMOTE_TO_FOUNDER;
                            break;
                        case 6:
                            localType = NotificationEnum.PROMOTE_TO_OFFICER;
                            break;
                        case 7:
                            localType = NotificationEnum.DEMOTE_TO_OFFICER;
                            break;
                        case 8:
                            localType = NotificationEnum.DEMOTE_TO_MEMBER;
                            break;
                        // Numbers outside 1 to 8 go to ThrowEnumException instead of being cast to
                        // the enum.
                        default:
                            source.ThrowEnumException(typeof(NotificationEnum), __local2value);
                            break;
                    }
                    obj.type = localType;
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new Notification(), source);
                    // The existing member is passed in so ReadMember can fill it in place. A null
                    // result keeps the old value.
                    Member __local2 = obj.member;
                    SubItemToken myToken = ProtoReader.StartSubItem(source);
                    Member __local2new = ReadMember(__local2, source);
                    ProtoReader.EndSubItem(myToken, source);
                    if ((__local2new != null))
                    {
                        obj.member = __local2new;
                    }
                    break;
                default:
                    // Unknown fields go into extension data here as well.
                    if(obj == null) ProtoReader.NoteObject(obj = new Notification(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if(obj == null) ProtoReader.NoteObject(obj = new Notification(), source);
        var ret = obj;
        return ret;
    }
    /// <summary>
    /// Decodes one raw int32 at the current position, using the same 1-to-8 table as
    /// ReadNotification. It reads no field header, and the result depends only on the value read,
    /// not on obj.
    /// </summary>
    private static NotificationEnum ReadNotificationEnum(NotificationEnum obj, ProtoReader source)
    {
        NotificationEnum localType = default(NotificationEnum);
        int value = source.ReadInt32();
        switch(value)
        {
            case 1:
                localType = NotificationEnum.NONE;
                break;
            case 2:
                localType = NotificationEnum.APPLICATION;
                break;
            case 3:
                localType = NotificationEnum.ADD;
                break;
            case 4:
                localType = NotificationEnum.REMOVE;
                break;
            case 5:
                localType = NotificationEnum.PROMOTE_TO_FOUNDER;
                break;
            case 6:
                localType = NotificationEnum.PROMOTE_TO_OFFICER;
                break;
            case 7:
                localType = NotificationEnum.DEMOTE_TO_OFFICER;
                break;
            case 8:
                localType = NotificationEnum.DEMOTE_TO_MEMBER;
                break;
            default:
                source.ThrowEnumException(typeof(NotificationEnum), value);
                break;
        }
        var ret = localType;
        return ret;
    }
    /// <summary>
    /// Reverse of WriteNotificationRequest. Field 1 is a nested PayloadSecurity, and fields 2 to 8
    /// each carry runs of list elements.
    /// </summary>
    private static NotificationRequest ReadNotificationRequest(NotificationRequest obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)

        {
            switch (num)
            {
                case 1:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    PayloadSecurity __local1 = obj.payloadSecurity;
                    SubItemToken myToken = ProtoReader.StartSubItem(source);
                    PayloadSecurity __local1new = ReadPayloadSecurity(__local1, source);
                    ProtoReader.EndSubItem(myToken, source);
                    if ((__local1new != null))
                    {
                        obj.payloadSecurity = __local1new;
                    }
                    break;
                case 2:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserGiftGive> __local2 = obj.notificationUserGiftGives;
                    if(__local2 == null) __local2 = new List<NotificationUserGiftGive>();
                    // FieldNumber is the number just read, here 2. TryReadFieldHeader below
                    // consumes the next header only when it has this same number, so adjacent
                    // elements are read in one pass. For example, headers 2, 2, 3 give two gift
                    // items here and leave field 3 for the outer loop.
                    int __local2fieldNum = source.FieldNumber;
                    // A do-while loop is used because the outer loop has already consumed the
                    // first element's header.
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserGiftGive __local2item;

                        // Passing null makes the element reader create a new object for every item
                        // instead of reusing one.
                        __local2item = ReadNotificationUserGiftGive(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local2.Add(__local2item);
                    }
                    while(source.TryReadFieldHeader(__local2fieldNum));
                    break;
                case 3:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserFriendInvite> __local3 = obj.notificationUserFriendInvites;
                    if(__local3 == null) __local3 = new List<NotificationUserFriendInvite>();
                    // Same run-reading pattern as field 2. A field 3 that reappears after some
                    // other field number re-enters this case.
                    int __local3fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserFriendInvite __local3item;

                        __local3item = ReadNotificationUserFriendInvite(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local3.Add(__local3item);
                    }
                    while(source.TryReadFieldHeader(__local3fieldNum));
                    break;
                case 4:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserGuildApply> __local4 = obj.notificationUserGuildApplies;
                    if(__local4 == null) __local4 = new List<NotificationUserGuildApply>();
                    // Field 4 uses the same run-reading pattern, one fresh element per sub-item.
                    int __local4fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserGuildApply __local4item;

                        __local4item = ReadNotificationUserGuildApply(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local4.Add(__local4item);
                    }
                    while(source.TryReadFieldHeader(__local4fieldNum));
                    break;
                case 5:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserGuildInvite> __local5 = obj.notificationUserGuildInvites;
                    if(__local5 == null) __local5 = new List<NotificationUserGuildInvite>();
                    // Field 5 uses the same run-reading pattern.
                    int __local5fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserGuildInvite __local5item;

                        __local5item = ReadNotificationUserGuildInvite(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local5.Add(__local5item);
                    }
                    while(source.TryReadFieldHeader(__local5fieldNum));
                    break;
                case 6:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserPartyInvite> __local6 = obj.notificationUserPartyInvites;
                    if(__local6 == null) __local6 = new List<NotificationUserPartyInvite>();
                    // Field 6 uses the same run-reading pattern.
                    int __local6fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserPartyInvite __local6item;

                        __local6item = ReadNotificationUserPartyInvite(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local6.Add(__local6item);
                    }
                    while(source.TryReadFieldHeader(__local6fieldNum));
                    break;
                case 7:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserAlbumBroadcast> __local7 = obj.notificationUserAlbumBroadcasts;
                    if(__local7 == null) __local7 = new List<NotificationUserAlbumBroadcast>();
                    // Field 7 uses the same run-reading pattern.
                    int __local7fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserAlbumBroadcast __local7item;

                        __local7item = ReadNotificationUserAlbumBroadcast(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local7.Add(__local7item);
                    }
                    while(source.TryReadFieldHeader(__local7fieldNum));
                    break;
                case 8:
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    List<NotificationUserPrivateMsg> __local8 = obj.notificationUserPrivateMsgs;
                    if(__local8 == null) __local8 = new List<NotificationUserPrivateMsg>();
                    // Field 8 uses the same run-reading pattern.
                    int __local8fieldNum = source.FieldNumber;
                    do
                    {
                        myToken = ProtoReader.StartSubItem(source);
                        NotificationUserPrivateMsg __local8item;

                        __local8item = ReadNotificationUserPrivateMsg(null, source);
                        ProtoReader.EndSubItem(myToken, source);

                        __local8.Add(__local8item);
                    }
                    while(source.TryReadFieldHeader(__local8fieldNum));
                    break;
                default:
                    // Field numbers above 8 or unknown to this type are kept as extension data.
                    if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still yields a new NotificationRequest, never null.
        if(obj == null) ProtoReader.NoteObject(obj = new NotificationRequest(), source);
        var ret = obj;
        return ret;
    }
    #endregion
}

/*
 * Serializes four notification message types and one gift-type enum to and from protobuf wire
 * format as hand-written methods on a TypeModel. Each Write method first rejects any value whose
 * runtime type is not exactly the declared one. It then emits only fields that differ from their
 * default, in ascending field-number order, and finally writes back any unknown fields kept from
 * an earlier read. Each Read method loops over field headers until the reader reports the end of
 * the message. It merges into the instance passed in, or creates one lazily, and keeps unknown
 * fields as extension data. Enums travel as fixed wire numbers through explicit switch tables, and
 * an unmapped number throws on either side.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer: TypeModel {
    /// <summary>
    /// Writes two optional sub-messages. Each one is length-delimited and bracketed by a sub-item
    /// token, and nothing is written for a null reference.
    /// </summary>
    static void WriteNotificationResponse(AppProtos.NotificationResponse value, ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class throws here, before any
        // byte reaches dest.
        if((object)value.GetType() != typeof(AppProtos.NotificationResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationResponse), value.GetType());
        AppProtos.PayloadSecurity t1 = value.payloadSecurity;
        SubItemToken token0;
        // A null payloadSecurity writes nothing, so a reader leaves its own field untouched. When
        // present, field 1 with the length-delimited wire type gives header byte 0x0A.
        if(t1 != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // The nested write must sit between StartSubItem and EndSubItem with the same token.
            // The pair supplies the length prefix that lets a reader find where the sub-message
            // ends.
            token0 = ProtoWriter.StartSubItem(t1, dest);
            WritePayloadSecurity(t1, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        AppProtos.Error t2 = value.error;
        // Field 2 as length-delimited gives header byte 0x12.
        if(t2 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            token0 = ProtoWriter.StartSubItem(t2, dest);
            WriteError(t2, dest);
            ProtoWriter.EndSubItem(token0, dest);
        }
        // Unknown fields captured by an earlier read of this instance are written after the known
        // ones. A read-then-write round trip therefore keeps fields that have no case in the
        // reader.
        ProtoWriter.AppendExtensionData(value, dest);
    }
    
    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item. A non-null value is filled in place and returned. Otherwise an instance is created
    /// on the first field, or at the end for an empty message, so the result is never null.
    /// </summary>
    static AppProtos.NotificationResponse ReadNotificationResponse(AppProtos.NotificationResponse value, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            SubItemToken token;
            switch(fieldNumber) {
            case 1:
                // Creation waits for the first field, and NoteObject registers the new instance
                // with the reader before any of its fields are filled.
                if(value == null) {
                    global::AppProtos.NotificationResponse lt0 = new global::AppProtos.NotificationResponse();
                    ProtoReader.NoteObject(lt0, source);
                    value = lt0;
                }
                // The current payloadSecurity is handed to ReadPayloadSecurity, so a second field
                // 1 in the same stream receives the instance produced by the first.
                AppProtos.PayloadSecurity t1 = value.payloadSecurity;
                // StartSubItem reads the length prefix and bounds the nested read. EndSubItem must
                // follow with the same token before the outer loop reads its next header.
                token = ProtoReader.StartSubItem(source);
                AppProtos.PayloadSecurity t2 = ReadPayloadSecurity(t1, source);
                ProtoReader.EndSubItem(token, source);
                AppProtos.PayloadSecurity value0 = t2;
                // A null result leaves the existing reference in place rather than clearing it.
                if(value0 != null) {
                    value.payloadSecurity = value0;
                }
                continue;
            case 2:
                if(value == null) {
                    global::AppProtos.NotificationResponse lt1 = new global::AppProtos.NotificationResponse();
                    ProtoReader.NoteObject(lt1, source);
                    value = lt1;
                }
                AppProtos.Error t3 = value.error;
                token = ProtoReader.StartSubItem(source);
                AppProtos.Error t4 = ReadError(t3, source);
                ProtoReader.EndSubItem(token, source);
                AppProtos.Error value1 = t4;
                if(value1 != null) {
                    value.error = value1;
                }
                continue;
            // Any other field number is kept as extension data on value. Both break and continue
            // lead back to the next header.
            default:
                if(value == null) {
                    global::AppProtos.NotificationResponse lt2 = new global::AppProtos.NotificationResponse();
                    ProtoReader.NoteObject(lt2, source);
                    value = lt2;
                }
                source.AppendExtensionData(value);
                break;
            }
        }
        // Reached only when no field was read at all, for example a sub-item whose length prefix
        // is 0.
        if(value == null) {
            global::AppProtos.NotificationResponse lt3 = new global::AppProtos.NotificationResponse();
            ProtoReader.NoteObject(lt3, source);
            value = lt3;
        }
        return value;
    }
    /// <summary>
    /// Every field at its default (0, null or empty string, 0L) is skipped. An event whose only set
    /// field is id 5 therefore encodes as the two bytes 0x08 0x05.
    /// </summary>
    static void WriteNotificationServerEvent(AppProtos.NotificationServerEvent value, ProtoWriter dest) {
        if((object)value.GetType() != typeof(AppProtos.NotificationServerEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationServerEvent), value.GetType());
        int t1 = value.id;
        // id is written as a plain varint. A negative id is sign-extended to 64 bits by protobuf
        // and takes ten bytes.
        if(t1 != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(t1, dest);
        }
        string t2 = value.eventId;
        // An empty string is treated like null and not written, so a reader cannot tell "" from an
        // absent field.
        if(t2 != null && t2 != "") {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(t2, dest);
        }
        long t3 = value.startDate;
        // startDate, endDate, dateCreated and timeToLive use plain int64 varints. A value of 0 is
        // omitted like an unset one, and a negative value takes ten bytes.
        if(t3 != default(long)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t3, dest);
        }
        long t4 = value.endDate;
        if(t4 != default(long)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t4, dest);
        }
        string t5 = value.message;
        if(t5 != null && t5 != "") {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(t5, dest);
        }
        long t6 = value.dateCreated;
        if(t6 != default(long)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t6, dest);
        }
        long t7 = value.timeToLive;
        if(t7 != default(long)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t7, dest);
        }
        string t8 = value.title;
        if(t8 != null && t8 != "") {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(t8, dest);
        }
        // Repeated strings are written unpacked, each with its own field-9 header byte 0x4A, a
        // length and UTF-8 bytes. ["a","b"] becomes 0x4A 0x01 0x61 0x4A 0x01 0x62, and an empty
        // list writes nothing.
        List<string> t9 = value.parameters;
        if(t9 != null) {
            List<string>.Enumerator enumerator;
            using(enumerator = t9.GetEnumerator())
                while(enumerator.MoveNext()) {
                    global::System.String t10 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    ProtoWriter.WriteString(t10, dest);
                }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    
    /// <summary>
    /// Scalar cases overwrite the property each time they are seen, so a field that appears twice
    /// keeps its last value. Field numbers follow WriteNotificationServerEvent one for one.
    /// </summary>
    static AppProtos.NotificationServerEvent ReadNotificationServerEvent(AppProtos.NotificationServerEvent value, ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            string stringValue;
            long longValue;
            switch(fieldNumber) {
            case 1:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt0 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt0, source);
                    value = lt0;
                }
                intValue = source.ReadInt32();
                value.id = intValue;
                continue;
            case 2:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt1 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt1, source);
                    value = lt1;
                }
                // Strings replace the property only when non-null, so a non-null result always
                // overwrites, even with an empty string.
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.eventId = stringValue;
                }
                continue;
            case 3:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt2 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt2, source);
                    value = lt2;
                }
                longValue = source.ReadInt64();
                value.startDate = longValue;
                continue;
            case 4:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt3 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt3, source);
                    value = lt3;
                }
                longValue = source.ReadInt64();
                value.endDate = longValue;
                continue;
            case 5:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt4 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt4, source);
                    value = lt4;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.message = stringValue;
                }
                continue;
            case 6:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt5 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt5, source);
                    value = lt5;
                }
                longValue = source.ReadInt64();
                value.dateCreated = longValue;
                continue;
            case 7:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt6 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt6, source);
                    value = lt6;
                }
                longValue = source.ReadInt64();
                value.timeToLive = longValue;
                continue;
            case 8:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt7 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt7, source);
                    value = lt7;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.title = stringValue;
                }
                continue;
            case 9:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt8 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt8, source);
                    value = lt8;
                }
                // When parameters already holds a list, the items read here are appended to it.
                // Merging into an existing instance therefore extends the list rather than
                // replacing it.
                List<string> lt9 = value.parameters;
                if(lt9 == null) lt9 = new List<string>();
                // FieldNumber holds the current field number, 9. TryReadFieldHeader consumes the
                // next header only when it carries that same number, so a run of adjacent field-9
                // entries is drained in this one case. Any other header is left for the outer
                // loop.
                intValue = source.FieldNumber;
                do {
                    lt9.Add(source.ReadString());
                }while(source.TryReadFieldHeader(intValue));
                continue;
            default:
                if(value == null) {
                    global::AppProtos.NotificationServerEvent lt10 = new global::AppProtos.NotificationServerEvent();
                    ProtoReader.NoteObject(lt10, source);
                    value = lt10;
                }
                source.AppendExtensionData(value);
                break;
            }
        }
        if(value == null) {
            global::AppProtos.NotificationServerEvent lt11 = new global::AppProtos.NotificationServerEvent();
            ProtoReader.NoteObject(lt11, source);
            value = lt11;
        }
        return value;
    }
    /// <summary>
    /// This type has no fields 6 or 7. title sits at 8 and parameters at 9, the same numbers as in
    /// NotificationServerEvent, while message moves to 3 because priority takes 2.
    /// </summary>
    static void WriteNotificationServerGeneral(AppProtos.NotificationServerGeneral value, ProtoWriter dest) {
        if((object)value.GetType() != typeof(AppProtos.NotificationServerGeneral)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationServerGeneral), value.GetType());
        int t1 = value.id;
        if(t1 != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(t1, dest);
        }
        AppProtos.Priority t2 = value.priority;
        // MEDIUM is not written. A reader then sees no field 2 and keeps whatever priority the
        // target already holds.
        if(t2 != (AppProtos.Priority.MEDIUM)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            AppProtos.Priority t3 = t2;
            // This mapping fixes the wire numbers, not the enum's own values: MEDIUM 1, HIGH
            // 2, URGENT 3, LOW 4. LOW goes out as header 0x10 followed by 0x04. Any
            // other value throws after the field header has already been written, which leaves the
            // output incomplete.
            switch(t3) {
            case (AppProtos.Priority.MEDIUM):
                ProtoWriter.WriteInt32(1, dest);
                break;
            case (AppProtos.Priority.HIGH):
                ProtoWriter.WriteInt32(2, dest);
                break;
            case (AppProtos.Priority.URGENT):
                ProtoWriter.WriteInt32(3, dest);
                break;
            case (AppProtos.Priority.LOW):
                ProtoWriter.WriteInt32(4, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, t3);
                break;
            }
        }
        // message is field 3 here (header 0x1A) but field 5 in NotificationServerEvent. The same
        // name does not imply the same number across these types.
        string t4 = value.message;
        if(t4 != null && t4 != "") {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(t4, dest);
        }
        long t5 = value.dateCreated;
        if(t5 != default(long)) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t5, dest);
        }
        long t6 = value.timeToLive;
        if(t6 != default(long)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t6, dest);
        }
        string t7 = value.title;
        if(t7 != null && t7 != "") {
            // title is field 8, header byte 0x42.
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(t7, dest);
        }
        List<string> t8 = value.parameters;
        if(t8 != null) {
            List<string>.Enumerator enumerator;
            using(enumerator = t8.GetEnumerator())
                while(enumerator.MoveNext()) {
                    global::System.String t9 = enumerator.Current;
                    // Each parameter gets its own field-9 header, exactly as in
                    // WriteNotificationServerEvent.
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    ProtoWriter.WriteString(t9, dest);
                }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    
    /// <summary>
    /// Same loop-and-merge shape as the other readers, plus a wire-number table that turns field 2
    /// back into a Priority.
    /// </summary>
    static AppProtos.NotificationServerGeneral ReadNotificationServerGeneral(AppProtos.NotificationServerGeneral value, ProtoReader source) {
        // priority is set by every recognized case before it is stored, and an unrecognized number
        // throws first. Its starting default therefore never reaches value.priority.
        AppProtos.Priority priority = default(global::AppProtos.Priority);
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            string stringValue;
            long longValue;
            switch(fieldNumber) {
            case 1:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt0 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt0, source);
                    value = lt0;
                }
                intValue = source.ReadInt32();
                value.id = intValue;
                continue;
            case 2:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt1 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt1, source);
                    value = lt1;
                }
                // Reverses the writer's table. For example, the bytes 0x10 0x03 give URGENT and
                // 0x10 0x04 give LOW. Wire 1 is accepted and yields MEDIUM, even though this
                // class's writer never emits it.
                intValue = source.ReadInt32();
                switch(intValue) {
                case 1:
                    priority = AppProtos.Priority.MEDIUM;
                    break;
                case 2:
                    priority = AppProtos.Priority.HIGH;
                    break;
                case 3:
                    priority = AppProtos.Priority.URGENT;
                    break;
                case 4:
                    priority = AppProtos.Priority.LOW;
                    break;
                default:
                    // Any number outside 1 to 4, including 0, throws here. The whole read stops
                    // rather than keeping the unknown value as extension data.
                    source.ThrowEnumException(typeof(AppProtos.Priority), intValue);
                    break;
                }
                value.priority = priority;
                continue;
            case 3:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt2 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt2, source);
                    value = lt2;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.message = stringValue;
                }
                continue;
            case 4:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt3 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt3, source);
                    value = lt3;
                }
                longValue = source.ReadInt64();
                value.dateCreated = longValue;
                continue;
            case 5:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt4 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt4, source);
                    value = lt4;
                }
                longValue = source.ReadInt64();
                value.timeToLive = longValue;
                continue;
            case 8:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt5 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt5, source);
                    value = lt5;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.title = stringValue;
                }
                continue;
            case 9:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt6 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt6, source);
                    value = lt6;
                }
                // As with the event reader, items are appended to an existing parameters list, and
                // adjacent field-9 entries are drained in one pass.
                List<string> lt7 = value.parameters;
                if(lt7 == null) lt7 = new List<string>();
                intValue = source.FieldNumber;
                do {
                    lt7.Add(source.ReadString());
                }while(source.TryReadFieldHeader(intValue));
                continue;
            default:
                if(value == null) {
                    global::AppProtos.NotificationServerGeneral lt8 = new global::AppProtos.NotificationServerGeneral();
                    ProtoReader.NoteObject(lt8, source);
                    value = lt8;
                }
                source.AppendExtensionData(value);
                break;
            }
        }
        // Guarantees a non-null result for a message with no fields.
        if(value == null) {
            global::AppProtos.NotificationServerGeneral lt9 = new global::AppProtos.NotificationServerGeneral();
            ProtoReader.NoteObject(lt9, source);
            value = lt9;
        }
        return value;
    }
    /// <summary>
    /// The gift layout numbers its fields differently from the other notifications: giftIds 3,
    /// message 4, dateCreated 5, timeToLive 6, title 7, parameters 8.
    /// </summary>
    static void WriteNotificationServerGift(AppProtos.NotificationServerGift value, ProtoWriter dest) {
        if((object)value.GetType() != typeof(AppProtos.NotificationServerGift)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationServerGift), value.GetType());
        int t1 = value.id;
        if(t1 != 0) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(t1, dest);
        }
        AppProtos.NotificationServerGift.NotificationServerGiftType t2 = value.giftType;
        // GIFT_DROP is the value that is not written, so a reader keeps whatever giftType its
        // target already holds. The wire numbers are GIFT_DROP 1, GIFT_NEW_FOLLOWER 2 and
        // GIFT_GIFT 3, so GIFT_GIFT goes out as 0x10 0x03.
        if(t2 != (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_DROP)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            AppProtos.NotificationServerGift.NotificationServerGiftType t3 = t2;
            switch(t3) {
            case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_DROP):
                ProtoWriter.WriteInt32(1, dest);
                break;
            case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_NEW_FOLLOWER):
                ProtoWriter.WriteInt32(2, dest);
                break;
            case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_GIFT):
                ProtoWriter.WriteInt32(3, dest);
                break;
            // Any other enum value throws after field 2's header is already in dest, which leaves
            // the output incomplete.
            default:
                ProtoWriter.ThrowEnumException(dest, t3);
                break;
            }
        }
        // Each gift id gets its own field-3 header, byte 0x1A. Three ids produce three
        // header-length-bytes groups, and an empty or null list writes nothing.
        List<string> t4 = value.giftIds;
        if(t4 != null) {
            List<string>.Enumerator enumerator;
            using(enumerator = t4.GetEnumerator())
                while(enumerator.MoveNext()) {
                    global::System.String t5 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    ProtoWriter.WriteString(t5, dest);
                }
        }
        string t6 = value.message;
        if(t6 != null && t6 != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(t6, dest);
        }
        long t7 = value.dateCreated;
        if(t7 != default(long)) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t7, dest);
        }
        long t8 = value.timeToLive;
        if(t8 != default(long)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt64(t8, dest);
        }
        string t9 = value.title;
        if(t9 != null && t9 != "") {
            // title is field 7 in this type (header 0x3A), not 8 as in the event and general
            // types.
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(t9, dest);
        }
        List<string> t10 = value.parameters;
        if(t10 != null) {
            List<string>.Enumerator enumerator0;
            using(enumerator0 = t10.GetEnumerator())
                while(enumerator0.MoveNext()) {
                    global::System.String t11 = enumerator0.Current;
                    // parameters use field 8 here, header byte 0x42, which is the number title
                    // uses in the other two notification types.
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    ProtoWriter.WriteString(t11, dest);
                }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }
    
    /// <summary>
    /// Same loop-and-merge shape as the other readers. Two repeated string fields are handled, and
    /// field 2 goes through the gift-type table.
    /// </summary>
    static AppProtos.NotificationServerGift ReadNotificationServerGift(AppProtos.NotificationServerGift value, ProtoReader source) {
        // Every recognized case assigns giftType before it is stored, and an unknown number throws
        // first, so this starting default is never stored.
        AppProtos.NotificationServerGift.NotificationServerGiftType giftType = default(global::AppProtos.NotificationServerGift.NotificationServerGiftType);
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            int intValue;
            List<string> list;
            string stringValue;
            long longValue;
            switch(fieldNumber) {
            case 1:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt0 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt0, source);
                    value = lt0;
                }
                intValue = source.ReadInt32();
                value.id = intValue;
                continue;
            case 2:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt1 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt1, source);
                    value = lt1;
                }
                // The bytes 0x10 0x02 give GIFT_NEW_FOLLOWER. Wire 1 gives GIFT_DROP, though this
                // class's writer never emits it.
                intValue = source.ReadInt32();
                switch(intValue) {
                case 1:
                    giftType = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_DROP;
                    break;
                case 2:
                    giftType = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_NEW_FOLLOWER;
                    break;
                case 3:
                    giftType = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_GIFT;
                    break;
                default:
                    // Numbers other than 1 to 3, including 0, throw and stop the whole read.
                    source.ThrowEnumException(typeof(AppProtos.NotificationServerGift.NotificationServerGiftType), intValue);
                    break;
                }
                value.giftType = giftType;
                continue;
            case 3:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt2 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt2, source);
                    value = lt2;
                }
                // The one list local serves both fields 3 and 8. Each case reloads it from its own
                // property before adding, so ids and parameters never mix.
                list = value.giftIds;
                if(list == null) list = new List<string>();
                // FieldNumber is 3 here. Adjacent field-3 entries are consumed in this single pass
                // until a header with a different number appears.
                intValue = source.FieldNumber;
                do {
                    list.Add(source.ReadString());
                }while(source.TryReadFieldHeader(intValue));
                continue;
            case 4:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt3 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt3, source);
                    value = lt3;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.message = stringValue;
                }
                continue;
            case 5:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt4 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt4, source);
                    value = lt4;
                }
                longValue = source.ReadInt64();
                value.dateCreated = longValue;
                continue;
            case 6:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt5 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt5, source);
                    value = lt5;
                }
                longValue = source.ReadInt64();
                value.timeToLive = longValue;
                continue;
            case 7:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt6 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt6, source);
                    value = lt6;
                }
                stringValue = source.ReadString();
                if(stringValue != null) {
                    value.title = stringValue;
                }
                continue;
            case 8:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt7 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt7, source);
                    value = lt7;
                }
                list = value.parameters;
                if(list == null) list = new List<string>();
                // Same drain as for gift ids, keyed on field number 8.
                intValue = source.FieldNumber;
                do {
                    list.Add(source.ReadString());
                }while(source.TryReadFieldHeader(intValue));
                continue;
            default:
                if(value == null) {
                    global::AppProtos.NotificationServerGift lt8 = new global::AppProtos.NotificationServerGift();
                    ProtoReader.NoteObject(lt8, source);
                    value = lt8;
                }
                source.AppendExtensionData(value);
                break;
            }
        }
        // Reached only when no field was read, so the method never returns null.
        if(value == null) {
            global::AppProtos.NotificationServerGift lt9 = new global::AppProtos.NotificationServerGift();
            ProtoReader.NoteObject(lt9, source);
            value = lt9;
        }
        return value;
    }
    /// <summary>
    /// Writes the enum as a message with a single field 1. Unlike the giftType field inside
    /// NotificationServerGift, GIFT_DROP is written here too, as 0x08 0x01, and GIFT_GIFT as 0x08
    /// 0x03. Any other value throws after the header is written.
    /// </summary>
    static void WriteNotificationServerGiftType(AppProtos.NotificationServerGift.NotificationServerGiftType value, ProtoWriter dest) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        AppProtos.NotificationServerGift.NotificationServerGiftType t1 = value;
        switch(t1) {
        case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_DROP):
            ProtoWriter.WriteInt32(1, dest);
            break;
        case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_NEW_FOLLOWER):
            ProtoWriter.WriteInt32(2, dest);
            break;
        case (AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_GIFT):
            ProtoWriter.WriteInt32(3, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, t1);
            break;
        }
    }
    
    /// <summary>
    /// Reads only the varint, with no header read of its own, so the caller must already have
    /// consumed the field header. It uses the same 1 to 3 table as ReadNotificationServerGift.
    /// </summary>
    static AppProtos.NotificationServerGift.NotificationServerGiftType ReadNotificationServerGiftType(AppProtos.NotificationServerGift.NotificationServerGiftType value, ProtoReader rowReader) {
        AppProtos.NotificationServerGift.NotificationServerGiftType value0 = default(global::AppProtos.NotificationServerGift.NotificationServerGiftType);
        // For the bytes 0x08 0x02 written by WriteNotificationServerGiftType, this read sees only
        // the 0x02 and maps it to GIFT_NEW_FOLLOWER.
        int t0 = rowReader.ReadInt32();
        switch(t0) {
        case 1:
            value0 = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_DROP;
            break;
        case 2:
            value0 = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_NEW_FOLLOWER;
            break;
        case 3:
            value0 = AppProtos.NotificationServerGift.NotificationServerGiftType.GIFT_GIFT;
            break;
        default:
            // Unknown numbers, 0 included, throw, so value0's starting default is never returned
            // for bad input.
            rowReader.ThrowEnumException(typeof(AppProtos.NotificationServerGift.NotificationServerGiftType), t0);
            break;
        }
        return value0;
    }
    
}

public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one NotificationServerSpecific as protobuf fields 1 to 11 in ascending field order,
    /// then appends any unknown fields kept on the instance. A field holding its default (null or
    /// empty string, zero long, ORIGINAL source, MEDIUM priority, null list) produces no bytes. An
    /// instance with every field at its default therefore writes nothing except its kept extension
    /// data.
    /// </summary>
    static void WriteNotificationServerSpecific(global::AppProtos.NotificationServerSpecific s, global::ProtoBuf.ProtoWriter writer) {
        var actual = s.GetType();
        // Only the exact type is accepted. A subclass instance throws here before any byte is
        // written, because this method has no way to write a subclass's own members.
        if (actual != typeof(global::AppProtos.NotificationServerSpecific)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationServerSpecific), actual);
        string tmpStr;
        // Null and "" are both skipped, so the bytes cannot tell them apart: an absent field 1
        // leaves id at whatever the target instance already holds when read. When written, field 1
        // with the length-delimited wire type gets the single header byte 0x0A ((1 << 3) | 2),
        // followed by the UTF-8 length and bytes.
        if (((tmpStr = s.id) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecific.id
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        if (((tmpStr = s.senderId) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecific.senderId
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::System.Collections.Generic.List<string> tmpArray;
        // Each element gets its own field-3 header (tag byte 0x1A), so a list of three ids writes
        // three separate entries in list order. A null or empty list writes nothing. Elements
        // themselves are not checked before WriteString.
        if ((tmpArray = s.receiverIds) != null) { // .AppProtos.NotificationServerSpecific.receiverIds
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        if (((tmpStr = s.message) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecific.message
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::AppProtos.SourceType tmp;
        // ORIGINAL is never written, so a decoded message holds ORIGINAL only because field 5 was absent. A
        // round trip gives back ORIGINAL only while a new instance starts with source ORIGINAL.
        if ((tmp = s.source) != global::AppProtos.SourceType.ORIGINAL) { // .AppProtos.NotificationServerSpecific.source
            // The header for field 5 as a varint is the byte 0x28 ((5 << 3) | 0), so a FOLLOWUP
            // source goes out as 0x28 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            // The wire numbers are fixed here as ORIGINAL=1 and FOLLOWUP=2, apart from the C# enum's own
            // values, so reordering the enum does not change the bytes. Any other value throws
            // instead of writing a number the read side would reject.
            switch (tmp) {
                case global::AppProtos.SourceType.ORIGINAL : // .AppProtos.NotificationServerSpecific.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::AppProtos.SourceType.FOLLOWUP : // .AppProtos.NotificationServerSpecific.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
                    break;
            }
        }
        if (((tmpStr = s.senderName) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecific.senderName
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        long tmpInt64;
        // Zero is the skipped default, and any non-zero value goes out as a varint. A negative
        // value such as -1 takes ten bytes, because WriteInt64 under the Variant wire type writes
        // plain two's complement, not zigzag.
        if ((tmpInt64 = s.dateCreated) != ((long)(0L))) { // .AppProtos.NotificationServerSpecific.dateCreated
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        // Same zero rule as dateCreated: a timeToLive of 0 looks the same on the wire as one never
        // set.
        if ((tmpInt64 = s.timeToLive) != ((long)(0L))) { // .AppProtos.NotificationServerSpecific.timeToLive
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        global::AppProtos.Priority tmpPriority;
        // MEDIUM is left out, like ORIGINAL above, so an absent field 9 reads back as whatever a new
        // instance holds.
        if ((tmpPriority = s.priority) != global::AppProtos.Priority.MEDIUM) { // .AppProtos.NotificationServerSpecific.priority
            // Field 9 as a varint has the header byte 0x48 ((9 << 3) | 0). URGENT therefore goes
            // out as 0x48 0x03 and LOW as 0x48 0x04.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            // The wire values run from MEDIUM=1 to LOW=4. The read switch maps the same numbers, so
            // the two switches must change together.
            switch (tmpPriority) {
                case global::AppProtos.Priority.MEDIUM : // .AppProtos.NotificationServerSpecific.priority
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::AppProtos.Priority.HIGH : // .AppProtos.NotificationServerSpecific.priority
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::AppProtos.Priority.URGENT : // .AppProtos.NotificationServerSpecific.priority
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::AppProtos.Priority.LOW : // .AppProtos.NotificationServerSpecific.priority
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmpPriority);
                    break;
            }
        }
        // title is field 10 here and in the Gift type but field 13 in the Gems type. Bytes from
        // one of these types are laid out for that type's own numbering only.
        if (((tmpStr = s.title) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecific.title
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // Same per-element rule as receiverIds, with tag byte 0x5A ((11 << 3) | 2) for every
        // entry.
        if ((tmpArray = s.parameters) != null) { // .AppProtos.NotificationServerSpecific.parameters
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        // Unknown fields that the read method's default branch stored on the instance are written
        // back here, after all known fields. A read-then-write round trip keeps them, but they end
        // up behind fields 1 to 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(s, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 at the end of the current message. It merges
    /// into s when the caller passes an instance, or creates one lazily when s is null. Fields may
    /// arrive in any order, and a scalar field seen twice keeps its last value.
    /// </summary>
    static global::AppProtos.NotificationServerSpecific ReadNotificationServerSpecific(global::AppProtos.NotificationServerSpecific s, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            string tmpStr;
            switch (field) {
                case 1: { // .AppProtos.NotificationServerSpecific.id
                    // Each case creates the instance on the first field it meets and registers it
                    // with the reader through NoteObject before any value is read. This gives the
                    // same instance to every later field of this message.
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Only a non-null result from ReadString is assigned, so a null read leaves
                    // the previous id in place rather than clearing it.
                    if ((tmpStr = reader.ReadString()) != null) s.id = tmpStr;
                    break;
                }
                case 2: { // .AppProtos.NotificationServerSpecific.senderId
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.senderId = tmpStr;
                    break;
                }
                case 3: { // .AppProtos.NotificationServerSpecific.receiverIds
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    global::System.Collections.Generic.List<string> tmpArray;
                    if ((tmpArray = s.receiverIds) == null) tmpArray = new global::System.Collections.Generic.List<string>();
                    // The field number just read is saved, and the first element is read
                    // unconditionally. TryReadFieldHeader then consumes the next header only while
                    // it repeats that same number, so a run of adjacent field-3 entries is taken
                    // in one pass. A field-3 entry that appears later, after some other field,
                    // comes back through this case again.
                    int token_3 = reader.FieldNumber;
                    do {
                        // Elements are appended, not replaced. Merging into an instance whose
                        // receiverIds already holds a list keeps the old ids ahead of the newly
                        // read ones.
                        tmpArray.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(token_3));
                    break;
                }
                case 4: { // .AppProtos.NotificationServerSpecific.message
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.message = tmpStr;
                    break;
                }
                case 5: { // .AppProtos.NotificationServerSpecific.source
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    int tmpInt32;
                    // Wire numbers are translated back through an explicit switch that mirrors the
                    // write side, so the C# enum's own numeric values play no part. A number
                    // outside 1 and 2, such as 3, throws instead of becoming an unnamed enum
                    // value. A 1 only arrives here when the bytes carry field 5 explicitly, which
                    // the write method above never produces.
                    switch (tmpInt32 = reader.ReadInt32()) {
                        case 1 : {
                            s.source = global::AppProtos.SourceType.ORIGINAL;
                            break;
                        }
                        case 2 : {
                            s.source = global::AppProtos.SourceType.FOLLOWUP;
                            break;
                        }
                        default: reader.ThrowEnumException(typeof(global::AppProtos.SourceType), tmpInt32); break;
                    }
                    break;
                }
                case 6: { // .AppProtos.NotificationServerSpecific.senderName
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.senderName = tmpStr;
                    break;
                }
                case 7: { // .AppProtos.NotificationServerSpecific.dateCreated
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Each occurrence overwrites the last. An explicit 0 in the bytes sets
                    // dateCreated to 0, a value the write side leaves out.
                    s.dateCreated = ((long)(reader.ReadInt64()));
                    break;
                }
                case 8: { // .AppProtos.NotificationServerSpecific.timeToLive
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Same overwrite rule as dateCreated, read from a varint.
                    s.timeToLive = ((long)(reader.ReadInt64()));
                    break;
                }
                case 9: { // .AppProtos.NotificationServerSpecific.priority
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Field 9 is expected as a varint here, while the Gems type uses 9 for a
                    // string and the Gift type for repeated strings. Feeding those types' bytes to
                    // this reader gives a wire-type mismatch on that field rather than a priority.
                    int tmpInt32;
                    // Wire numbers 1 to 4 map back to MEDIUM, HIGH, URGENT and LOW, so the bytes
                    // 0x48 0x02 give HIGH. Any other number throws with the Priority type named in
                    // the exception.
                    switch (tmpInt32 = reader.ReadInt32()) {
                        case 1 : {
                            s.priority = global::AppProtos.Priority.MEDIUM;
                            break;
                        }
                        case 2 : {
                            s.priority = global::AppProtos.Priority.HIGH;
                            break;
                        }
                        case 3 : {
                            s.priority = global::AppProtos.Priority.URGENT;
                            break;
                        }
                        case 4 : {
                            s.priority = global::AppProtos.Priority.LOW;
                            break;
                        }
                        default: reader.ThrowEnumException(typeof(global::AppProtos.Priority), tmpInt32); break;
                    }
                    break;
                }
                case 10: { // .AppProtos.NotificationServerSpecific.title
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // A null read leaves title unchanged, as with the other string fields.
                    if ((tmpStr = reader.ReadString()) != null) s.title = tmpStr;
                    break;
                }
                case 11: { // .AppProtos.NotificationServerSpecific.parameters
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    global::System.Collections.Generic.List<string> tmpArray;
                    if ((tmpArray = s.parameters) == null) tmpArray = new global::System.Collections.Generic.List<string>();
                    // Same run-reading loop as receiverIds: adjacent field-11 entries are consumed
                    // together, and later ones re-enter this case and append.
                    int token_15 = reader.FieldNumber;
                    do {
                        tmpArray.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(token_15));
                    break;
                }
                // A field number outside 1 to 11 is not dropped but stored on the instance through
                // AppendExtensionData. The write method emits it again at the end, so fields this
                // type does not define survive a read and write.
                default: {
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecific(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    reader.AppendExtensionData(s);
                    break;
                }
            }
        }
        // An input with no fields at all still returns a new default instance, never null. An
        // instance passed in by the caller is returned as it was, apart from the merged fields.
        if (s == null) {
            s = new global::AppProtos.NotificationServerSpecific();
            global::ProtoBuf.ProtoReader.NoteObject(s, reader);
        }
        return s;
    }
    /// <summary>
    /// Follows the same pattern as the base writer, for the Gems type. Fields 1 to 8 keep the base
    /// numbering and meaning, then 9 to 14 hold currency name, currency amount, transaction id,
    /// passthrough, title and parameters. The same defaults are skipped: null or empty strings,
    /// zero longs, ORIGINAL and null lists.
    /// </summary>
    static void WriteNotificationServerSpecificGems(global::AppProtos.NotificationServerSpecificGems s, global::ProtoBuf.ProtoWriter writer) {
        var actual = s.GetType();
        // Exact-type check as in the base writer: a subclass throws before any bytes are written.
        if (actual != typeof(global::AppProtos.NotificationServerSpecificGems)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationServerSpecificGems), actual);
        string tmpStr;
        if (((tmpStr = s.id) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.id
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        if (((tmpStr = s.senderId) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.senderId
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::System.Collections.Generic.List<string> tmpArray;
        // Field 3 entries are written one header per element, in list order, and a null or empty
        // list writes nothing.
        if ((tmpArray = s.receiverIds) != null) { // .AppProtos.NotificationServerSpecificGems.receiverIds
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        if (((tmpStr = s.message) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.message
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::AppProtos.SourceType tmp;
        // Source keeps the base rule and numbering: ORIGINAL writes nothing, and FOLLOWUP writes
        // 0x28 0x02.
        if ((tmp = s.source) != global::AppProtos.SourceType.ORIGINAL) { // .AppProtos.NotificationServerSpecificGems.source
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            switch (tmp) {
                case global::AppProtos.SourceType.ORIGINAL : // .AppProtos.NotificationServerSpecificGems.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::AppProtos.SourceType.FOLLOWUP : // .AppProtos.NotificationServerSpecificGems.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
                    break;
            }
        }
        if (((tmpStr = s.senderName) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.senderName
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        long tmpInt64;
        // dateCreated and timeToLive follow the base rules: zero is left out, and other values go
        // out as unsigned varints of their two's-complement form.
        if ((tmpInt64 = s.dateCreated) != ((long)(0L))) { // .AppProtos.NotificationServerSpecificGems.dateCreated
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        if ((tmpInt64 = s.timeToLive) != ((long)(0L))) { // .AppProtos.NotificationServerSpecificGems.timeToLive
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        // currencyName at field 9 is length-delimited with tag byte 0x4A ((9 << 3) | 2), where the
        // base type's field 9 is a varint priority. The two layouts agree only on numbers 1 to 8.
        if (((tmpStr = s.currencyName) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.currencyName
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // A currencyAmount of 0 is left out just like the timestamps, so a zero amount and an
        // unset one read back the same. A non-zero amount uses tag byte 0x50.
        if ((tmpInt64 = s.currencyAmount) != ((long)(0L))) { // .AppProtos.NotificationServerSpecificGems.currencyAmount
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        if (((tmpStr = s.transactionId) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.transactionId
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // passthrough is handled as an ordinary string. It is written only when non-empty and read
        // back as is, with no other processing in this file.
        if (((tmpStr = s.passthrough) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.passthrough
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // title moves to field 13 here, tag byte 0x6A ((13 << 3) | 2), while in the base and Gift
        // types it sits at 10.
        if (((tmpStr = s.title) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGems.title
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // parameters moves to field 14 here, tag byte 0x72. Each element gets its own header, and
        // a null list writes nothing.
        if ((tmpArray = s.parameters) != null) { // .AppProtos.NotificationServerSpecificGems.parameters
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        // Kept unknown fields go out last, after field 14, as in the base writer.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(s, writer);
    }
    /// <summary>
    /// Uses the same loop as the base reader, extended to fields 9 to 14: lazy creation with
    /// NoteObject on the first field, merging into a passed-in s, and last value wins for scalars.
    /// Any other field number goes to extension data.
    /// </summary>
    static global::AppProtos.NotificationServerSpecificGems ReadNotificationServerSpecificGems(global::AppProtos.NotificationServerSpecificGems s, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            string tmpStr;
            switch (field) {
                case 1: { // .AppProtos.NotificationServerSpecificGems.id
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.id = tmpStr;
                    break;
                }
                case 2: { // .AppProtos.NotificationServerSpecificGems.senderId
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.senderId = tmpStr;
                    break;
                }
                case 3: { // .AppProtos.NotificationServerSpecificGems.receiverIds
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    global::System.Collections.Generic.List<string> tmpArray;
                    // When receiverIds already holds a list, new ids are appended after the
                    // existing ones.
                    if ((tmpArray = s.receiverIds) == null) tmpArray = new global::System.Collections.Generic.List<string>();
                    int token_3 = reader.FieldNumber;
                    do {
                        tmpArray.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(token_3));
                    break;
                }
                case 4: { // .AppProtos.NotificationServerSpecificGems.message
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.message = tmpStr;
                    break;
                }
                case 5: { // .AppProtos.NotificationServerSpecificGems.source
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    int tmpInt32;
                    // Same translation as the base reader: 1 gives ORIGINAL, 2 gives FOLLOWUP, and
                    // anything else throws naming SourceType.
                    switch (tmpInt32 = reader.ReadInt32()) {
                        case 1 : {
                            s.source = global::AppProtos.SourceType.ORIGINAL;
                            break;
                        }
                        case 2 : {
                            s.source = global::AppProtos.SourceType.FOLLOWUP;
                            break;
                        }
                        default: reader.ThrowEnumException(typeof(global::AppProtos.SourceType), tmpInt32); break;
                    }
                    break;
                }
                case 6: { // .AppProtos.NotificationServerSpecificGems.senderName
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.senderName = tmpStr;
                    break;
                }
                case 7: { // .AppProtos.NotificationServerSpecificGems.dateCreated
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    s.dateCreated = ((long)(reader.ReadInt64()));
                    break;
                }
                case 8: { // .AppProtos.NotificationServerSpecificGems.timeToLive
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    s.timeToLive = ((long)(reader.ReadInt64()));
                    break;
                }
                case 9: { // .AppProtos.NotificationServerSpecificGems.currencyName
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Field 9 here is a string, so bytes from the base type, whose field 9 is a
                    // varint priority, do not decode as a currency name.
                    if ((tmpStr = reader.ReadString()) != null) s.currencyName = tmpStr;
                    break;
                }
                case 10: { // .AppProtos.NotificationServerSpecificGems.currencyAmount
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // Each occurrence of field 10 overwrites currencyAmount, so in bytes holding
                    // two entries, such as 5 then 7, the last one wins and the amount ends as 7.
                    s.currencyAmount = ((long)(reader.ReadInt64()));
                    break;
                }
                case 11: { // .AppProtos.NotificationServerSpecificGems.transactionId
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.transactionId = tmpStr;
                    break;
                }
                case 12: { // .AppProtos.NotificationServerSpecificGems.passthrough
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    // passthrough is assigned only when the read string is non-null, like every
                    // other string field here.
                    if ((tmpStr = reader.ReadString()) != null) s.passthrough = tmpStr;
                    break;
                }
                case 13: { // .AppProtos.NotificationServerSpecificGems.title
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    if ((tmpStr = reader.ReadString()) != null) s.title = tmpStr;
                    break;
                }
                case 14: { // .AppProtos.NotificationServerSpecificGems.parameters
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    global::System.Collections.Generic.List<string> tmpArray;
                    if ((tmpArray = s.parameters) == null) tmpArray = new global::System.Collections.Generic.List<string>();
                    // Adjacent field-14 entries are taken in one pass, and TryReadFieldHeader
                    // leaves any other following header for the outer loop.
                    int token_15 = reader.FieldNumber;
                    do {
                        tmpArray.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(token_15));
                    break;
                }
                // Any field number outside 1 to 14 lands here and is kept as extension data for
                // the write method to emit again.
                default: {
                    if (s == null) { s = new global::AppProtos.NotificationServerSpecificGems(); global::ProtoBuf.ProtoReader.NoteObject(s, reader); }
                    reader.AppendExtensionData(s);
                    break;
                }
            }
        }
        // With no fields read and no instance passed in, a new default Gems instance is still
        // created and registered, so the caller never receives null.
        if (s == null) {
            s = new global::AppProtos.NotificationServerSpecificGems();
            global::ProtoBuf.ProtoReader.NoteObject(s, reader);
        }
        return s;
    }
    /// <summary>
    /// Writes the Gift type. Fields 1 to 8 are shared with the other two types, field 9 holds the
    /// repeated giftIds, and title and parameters sit at 10 and 11 as in the base type. The
    /// default-skipping rules are the same.
    /// </summary>
    static void WriteNotificationServerSpecificGift(global::AppProtos.NotificationServerSpecificGift s, global::ProtoBuf.ProtoWriter writer) {
        var actual = s.GetType();
        // Exact-type check: a subclass of the Gift type throws before anything is written.
        if (actual != typeof(global::AppProtos.NotificationServerSpecificGift)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationServerSpecificGift), actual);
        string tmpStr;
        if (((tmpStr = s.id) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGift.id
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        if (((tmpStr = s.senderId) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGift.senderId
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::System.Collections.Generic.List<string> tmpArray;
        if ((tmpArray = s.receiverIds) != null) { // .AppProtos.NotificationServerSpecificGift.receiverIds
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        if (((tmpStr = s.message) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGift.message
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        global::AppProtos.SourceType tmp;
        // ORIGINAL writes nothing. FOLLOWUP writes header 0x28 and the wire number 2, independent
        // of the enum's C# value.
        if ((tmp = s.source) != global::AppProtos.SourceType.ORIGINAL) { // .AppProtos.NotificationServerSpecificGift.source
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            switch (tmp) {
                case global::AppProtos.SourceType.ORIGINAL : // .AppProtos.NotificationServerSpecificGift.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::AppProtos.SourceType.FOLLOWUP : // .AppProtos.NotificationServerSpecificGift.source
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
                    break;
            }
        }
        if (((tmpStr = s.senderName) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGift.senderName
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        long tmpInt64;
        // Zero timestamps are omitted here too, so 0 and unset cannot be told apart after a read.
        if ((tmpInt64 = s.dateCreated) != ((long)(0L))) { // .AppProtos.NotificationServerSpecificGift.dateCreated
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        if ((tmpInt64 = s.timeToLive) != ((long)(0L))) { // .AppProtos.NotificationServerSpecificGift.timeToLive
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, writer);
        }
        // giftIds are written one header per element with tag byte 0x4A, in list order. Only the
        // list is null-checked, so an empty-string id inside it is still written as a zero-length
        // entry.
        if ((tmpArray = s.giftIds) != null) { // .AppProtos.NotificationServerSpecificGift.giftIds
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        // title is field 10, tag byte 0x52, written only when non-empty.
        if (((tmpStr = s.title) != null) && (tmpStr != "")) { // .AppProtos.NotificationServerSpecificGift.title
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStr, writer);
        }
        // parameters are written at field 11, tag byte 0x5A, the same number the base type uses,
        // one header per element.
        if ((tmpArray = s.parameters) != null) { // .AppProtos.NotificationServerSpecificGift.parameters
            foreach (var obj in tmpArray) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj, writer);
            }
        }
        // Extension data goes last, after field 11, so fields stored from an earlier read end up
        // behind the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(s, writer);
    }
}

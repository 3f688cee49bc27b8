public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a NotificationUserGiftGive from the reader until the current message ends. It returns
    /// the passed-in object when there is one and a new object otherwise. Strings come from fields
    /// 1, 2, 4, 6 and 10, repeated strings from 3, 9 and 11, the enum from 5 and longs from 7 and
    /// 8. When a single-valued field appears twice, the later value overwrites the earlier one.
    /// </summary>
    private static AppProtos.NotificationUserGiftGive ReadNotificationUserGiftGive(AppProtos.NotificationUserGiftGive instance, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded source value between the range check and the assignment. It starts at
        // the enum's default value, and on every path that does not throw it is set before use.
        AppProtos.SourceType enumPrivate = default(AppProtos.SourceType);
        int num;
        // ReadFieldHeader yields the next field number, or zero once the message or stream is used
        // up, so each pass handles one field header. Each case must consume its field's payload,
        // or the next header read would start inside that payload.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created only when the first field arrives, so an instance
                    // passed in by the caller is updated in place rather than replaced. NoteObject
                    // registers the new object with the reader before any member is filled.
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 1 is length-prefixed (wire type 2); for example header 0x0A, length
                    // 0x03 and three UTF-8 bytes give a three-character id. A null result leaves
                    // the current id unchanged.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.id = text;
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.senderId = text2;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Repeated strings arrive as one header per item, not packed. When the object
                    // already holds a list, new items are added after the items already in it
                    // rather than replacing them.
                    System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
                    if (receiverIds == null)
                    {
                        receiverIds = new System.Collections.Generic.List<string>();
                    }
                    // Captures the number of the header just read, so the loop below keeps taking
                    // items only while the next header carries that same number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each ReadString consumes exactly one length-prefixed item, including an
                        // empty one, which is added as an empty string.
                        receiverIds.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 4:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text3 = source.ReadString();
                    if (text3 != null)
                    {
                        instance.message = text3;
                    }
                    continue;
                case 5:
                    {
                        if (instance == null)
                        {
                            AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Wire value 1 maps to ORIGINAL and 2 maps to FOLLOWUP. Zero or any other number
                        // throws rather than going into extension data, so a message carrying an
                        // enum member this code does not know fails to read.
                        int int32 = source.ReadInt32();
                        if (int32 == 1)
                        {
                            enumPrivate = AppProtos.SourceType.ORIGINAL;
                        }
                        else if (int32 == 2)
                        {
                            enumPrivate = AppProtos.SourceType.FOLLOWUP;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(AppProtos.SourceType), int32);
                        }
                        // The assignment happens only for 1 or 2, because the other branch throws
                        // before reaching it.
                        instance.source = enumPrivate;
                        continue;
                    }
                case 6:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text4 = source.ReadString();
                    if (text4 != null)
                    {
                        instance.senderName = text4;
                    }
                    continue;
                case 7:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    // Field 7 is decoded as a varint int64 and stored as is, with no range check;
                    // if field 7 is absent, dateCreated keeps the value the object already had.
                    instance.dateCreated = source.ReadInt64();
                    continue;
                case 8:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    // Same varint decoding as field 7; if field 8 occurs more than once, the last
                    // value read is the one kept.
                    instance.timeToLive = source.ReadInt64();
                    continue;
                case 9:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // For this message type field 9 is the repeated gift id list, while the guild
                    // apply and invite readers map 9 to a single guildId string; each message type
                    // defines its own numbers.
                    System.Collections.Generic.List<string> giftIds = instance.giftIds;
                    if (giftIds == null)
                    {
                        giftIds = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber2 = source.FieldNumber;
                    do
                    {
                        giftIds.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                case 10:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 10 is the title here; a repeated field 10 keeps only the last non-null
                    // string.
                    string text5 = source.ReadString();
                    if (text5 != null)
                    {
                        instance.title = text5;
                    }
                    continue;
                case 11:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 11 uses the same consecutive-header loop as fields 3 and 9.
                    System.Collections.Generic.List<string> parameters = instance.parameters;
                    if (parameters == null)
                    {
                        parameters = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber3 = source.FieldNumber;
                    do
                    {
                        parameters.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber3));
                    continue;
                // Unknown field numbers are not discarded. AppendExtensionData reads the payload
                // and stores it with the object, so a writer's final AppendExtensionData call can
                // emit those fields again.
                default:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // A message with no fields still yields an object: a default instance is created and
        // registered here, so the method never returns null.
        if (instance == null)
        {
            AppProtos.NotificationUserGiftGive created = new AppProtos.NotificationUserGiftGive();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes fields in ascending number order from 1 to 11, then any kept unknown fields. Null and
    /// empty strings, zero longs and an ORIGINAL source are all left out, so a reader sees them as
    /// absent and keeps its own initial values.
    /// </summary>
    private static void WriteNotificationUserGuildApply(AppProtos.NotificationUserGuildApply instance, ProtoBuf.ProtoWriter dest)
    {
        // The runtime type must match exactly, so an instance of a derived type throws here
        // instead of being written with only these members.
        if (instance.GetType() != typeof(AppProtos.NotificationUserGuildApply))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserGuildApply), instance.GetType());
        }
        // A string field is written only when it is non-empty; an id of "ab" becomes 0x0A 0x02
        // 0x61 0x62, while "" writes no bytes at all.
        string text = instance.id;
        if (text != null && !(text == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        // senderId goes out as field 2 with header (2 << 3) | 2 = 0x12, under the same non-empty
        // rule.
        string text2 = instance.senderId;
        if (text2 != null && !(text2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        // Unlike single strings, list items are written even when empty, one header per item, in
        // list order. A null or empty list writes nothing. The two items "x" and "" give 0x1A 0x01
        // 0x78 0x1A 0x00.
        System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
        System.Collections.Generic.List<string> values;
        if (receiverIds != null)
        {
            values = receiverIds;
            System.Collections.Generic.List<string> list = values;
            foreach (string item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // message is field 4, header 0x22; a null message and an empty message both produce no
        // bytes.
        string text3 = instance.message;
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        AppProtos.SourceType source = instance.source;
        // ORIGINAL is never written, and only FOLLOWUP reaches the wire. Field 5 as a varint has header
        // (5 << 3) | 0 = 0x28, so FOLLOWUP encodes as 0x28 0x02. When field 5 is absent, the reader
        // leaves source as the new object set it.
        if (source != AppProtos.SourceType.ORIGINAL)
        {
            // The header is written before the value is checked, so an undefined enum value throws
            // after 0x28 has already gone to the writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            AppProtos.SourceType enumPrivate = source;
            if (enumPrivate != AppProtos.SourceType.ORIGINAL)
            {
                if (enumPrivate != AppProtos.SourceType.FOLLOWUP)
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumPrivate);
                }
                else
                {
                    // FOLLOWUP is written as the varint 2, which takes a single byte.
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        // senderName is field 6, header (6 << 3) | 2 = 0x32.
        string text4 = instance.senderName;
        if (text4 != null && !(text4 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text4, dest);
        }
        // Zero counts as absent: a dateCreated of 0 is not written, and the reader then keeps the
        // new object's own value. A value of 300 goes out as header 0x38 followed by the varint
        // 0xAC 0x02.
        long dateCreated = instance.dateCreated;
        if (dateCreated != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(dateCreated, dest);
        }
        // Field 8 follows the same zero-means-absent rule; its header byte is (8 << 3) | 0 = 0x40.
        long timeToLive = instance.timeToLive;
        if (timeToLive != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timeToLive, dest);
        }
        // For this type field 9 is guildId and field 10 is title. ReadNotificationUserGuildApply
        // uses the same mapping, so changing a number here needs the matching change there.
        string text5 = instance.guildId;
        if (text5 != null && !(text5 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text5, dest);
        }
        string text6 = instance.title;
        if (text6 != null && !(text6 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text6, dest);
        }
        // Field 11's header byte is (11 << 3) | 2 = 0x5A. Each parameter gets its own header,
        // which matches the reader's loop over consecutive field-11 items.
        System.Collections.Generic.List<string> parameters = instance.parameters;
        if (parameters != null)
        {
            values = parameters;
            System.Collections.Generic.List<string> list2 = values;
            foreach (string item2 in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item2, dest);
            }
        }
        // Unknown fields kept by the reader's default case are written last, after field 11,
        // whatever their numbers.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a NotificationUserGuildApply with the same steps as the gift-give reader: the object
    /// is created when the first field arrives, the lists at 3 and 11, the checked source value at
    /// 5 and extension data for unknown numbers. The difference is that field 9 is the single
    /// string guildId, so the numbers line up with WriteNotificationUserGuildApply.
    /// </summary>
    private static AppProtos.NotificationUserGuildApply ReadNotificationUserGuildApply(AppProtos.NotificationUserGuildApply instance, ProtoBuf.ProtoReader source)
    {
        AppProtos.SourceType enumPrivate = default(AppProtos.SourceType);
        int num;
        // Ends at the end of this message; any field header the cases below do not handle goes to
        // the default case.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.id = text;
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.senderId = text2;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
                    if (receiverIds == null)
                    {
                        receiverIds = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each pass adds one receiver id; the loop stops at the first header with
                        // a different number, which the outer loop then reads.
                        receiverIds.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 4:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text3 = source.ReadString();
                    if (text3 != null)
                    {
                        instance.message = text3;
                    }
                    continue;
                case 5:
                    {
                        if (instance == null)
                        {
                            AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Only 1 (ORIGINAL) and 2 (FOLLOWUP) are accepted here, and anything else
                        // throws.
                        int int32 = source.ReadInt32();
                        if (int32 == 1)
                        {
                            enumPrivate = AppProtos.SourceType.ORIGINAL;
                        }
                        else if (int32 == 2)
                        {
                            enumPrivate = AppProtos.SourceType.FOLLOWUP;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(AppProtos.SourceType), int32);
                        }
                        instance.source = enumPrivate;
                        continue;
                    }
                case 6:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text4 = source.ReadString();
                    if (text4 != null)
                    {
                        instance.senderName = text4;
                    }
                    continue;
                case 7:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    // dateCreated takes whatever long the wire holds; there is no check that it is
                    // positive or non-zero.
                    instance.dateCreated = source.ReadInt64();
                    continue;
                case 8:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    // timeToLive is stored as decoded; an absent field 8 leaves the object's
                    // existing value in place.
                    instance.timeToLive = source.ReadInt64();
                    continue;
                case 9:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text5 = source.ReadString();
                    if (text5 != null)
                    {
                        // guildId takes the last non-null field-9 string; the writer leaves out an
                        // empty guildId, so on reading it stays at the object's initial value.
                        instance.guildId = text5;
                    }
                    continue;
                case 10:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text6 = source.ReadString();
                    if (text6 != null)
                    {
                        instance.title = text6;
                    }
                    continue;
                case 11:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    System.Collections.Generic.List<string> parameters = instance.parameters;
                    if (parameters == null)
                    {
                        parameters = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber2 = source.FieldNumber;
                    do
                    {
                        parameters.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                default:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Any number outside 1 to 11 lands here, and its payload is kept with the
                    // object for the writer to append again.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Covers input that holds no fields at all, such as a zero-length message, so the caller
        // still receives an object.
        if (instance == null)
        {
            AppProtos.NotificationUserGuildApply created = new AppProtos.NotificationUserGuildApply();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a NotificationUserGuildInvite with the same layout as the guild apply writer: 1 id, 2
    /// senderId, 3 receiverIds, 4 message, 5 source, 6 senderName, 7 dateCreated, 8 timeToLive, 9
    /// guildId, 10 title, 11 parameters, then extension data. Empty strings, zero longs and an
    /// ORIGINAL source write nothing.
    /// </summary>
    private static void WriteNotificationUserGuildInvite(AppProtos.NotificationUserGuildInvite instance, ProtoBuf.ProtoWriter dest)
    {
        // A derived type throws here rather than being written as the base type.
        if (instance.GetType() != typeof(AppProtos.NotificationUserGuildInvite))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserGuildInvite), instance.GetType());
        }
        string text = instance.id;
        if (text != null && !(text == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2 = instance.senderId;
        if (text2 != null && !(text2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        // Every receiver id is written, including empty strings, so the count of ids survives a
        // round trip through ReadNotificationUserGuildInvite.
        System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
        System.Collections.Generic.List<string> values;
        if (receiverIds != null)
        {
            values = receiverIds;
            System.Collections.Generic.List<string> list = values;
            foreach (string item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        string text3 = instance.message;
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        AppProtos.SourceType source = instance.source;
        // ORIGINAL is left off the wire, and FOLLOWUP is written as 0x28 0x02.
        if (source != AppProtos.SourceType.ORIGINAL)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            AppProtos.SourceType enumPrivate = source;
            if (enumPrivate != AppProtos.SourceType.ORIGINAL)
            {
                if (enumPrivate != AppProtos.SourceType.FOLLOWUP)
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumPrivate);
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        string text4 = instance.senderName;
        if (text4 != null && !(text4 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text4, dest);
        }
        // Zero is skipped, so a reader cannot tell a dateCreated of 0 from a missing one.
        long dateCreated = instance.dateCreated;
        if (dateCreated != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(dateCreated, dest);
        }
        long timeToLive = instance.timeToLive;
        if (timeToLive != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timeToLive, dest);
        }
        // guildId is field 9 here, header (9 << 3) | 2 = 0x4A, the same as in the guild apply
        // writer.
        string text5 = instance.guildId;
        if (text5 != null && !(text5 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text5, dest);
        }
        string text6 = instance.title;
        if (text6 != null && !(text6 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text6, dest);
        }
        // Each parameter is written under field 11 even if it is empty, while a null list writes
        // nothing.
        System.Collections.Generic.List<string> parameters = instance.parameters;
        if (parameters != null)
        {
            values = parameters;
            System.Collections.Generic.List<string> list2 = values;
            foreach (string item2 in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a NotificationUserGuildInvite with the same field numbers its writer uses, including
    /// guildId at 9 and title at 10.
    /// </summary>
    private static AppProtos.NotificationUserGuildInvite ReadNotificationUserGuildInvite(AppProtos.NotificationUserGuildInvite instance, ProtoBuf.ProtoReader source)
    {
        AppProtos.SourceType enumPrivate = default(AppProtos.SourceType);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text = source.ReadString();
                    if (text != null)
                    {
                        instance.id = text;
                    }
                    continue;
                case 2:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text2 = source.ReadString();
                    if (text2 != null)
                    {
                        instance.senderId = text2;
                    }
                    continue;
                case 3:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
                    if (receiverIds == null)
                    {
                        receiverIds = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        receiverIds.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                case 4:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text3 = source.ReadString();
                    if (text3 != null)
                    {
                        instance.message = text3;
                    }
                    continue;
                case 5:
                    {
                        if (instance == null)
                        {
                            AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                            ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // A value of 1 still decodes to ORIGINAL even though the writers here
                        // never emit it, so input that does carry field 5 with value 1 is
                        // accepted.
                        int int32 = source.ReadInt32();
                        if (int32 == 1)
                        {
                            enumPrivate = AppProtos.SourceType.ORIGINAL;
                        }
                        else if (int32 == 2)
                        {
                            enumPrivate = AppProtos.SourceType.FOLLOWUP;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(AppProtos.SourceType), int32);
                        }
                        instance.source = enumPrivate;
                        continue;
                    }
                case 6:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text4 = source.ReadString();
                    if (text4 != null)
                    {
                        instance.senderName = text4;
                    }
                    continue;
                case 7:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    instance.dateCreated = source.ReadInt64();
                    continue;
                case 8:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }

                    instance.timeToLive = source.ReadInt64();
                    continue;
                // Field 9 is the single guildId string; a second field 9 replaces the first.
                case 9:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text5 = source.ReadString();
                    if (text5 != null)
                    {
                        instance.guildId = text5;
                    }
                    continue;
                // Field 10 is the title, which the invite writer puts under header 0x52.
                case 10:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string text6 = source.ReadString();
                    if (text6 != null)
                    {
                        instance.title = text6;
                    }
                    continue;
                case 11:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    System.Collections.Generic.List<string> parameters = instance.parameters;
                    if (parameters == null)
                    {
                        parameters = new System.Collections.Generic.List<string>();
                    }
                    int fieldNumber2 = source.FieldNumber;
                    do
                    {
                        parameters.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                // Unknown numbers are kept as extension data and not discarded, so the invite
                // writer's final AppendExtensionData can write them again.
                default:
                    if (instance == null)
                    {
                        AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Gives an empty message an object too, so the result is never null.
        if (instance == null)
        {
            AppProtos.NotificationUserGuildInvite created = new AppProtos.NotificationUserGuildInvite();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a NotificationUserGuildJoined. Fields 1 to 8 and 11 have the same layout as in the
    /// other writers, but field 9 carries title and field 10 carries guildName. Empty strings, zero
    /// longs and an ORIGINAL source write nothing, and kept unknown fields come last.
    /// </summary>
    private static void WriteNotificationUserGuildJoined(AppProtos.NotificationUserGuildJoined instance, ProtoBuf.ProtoWriter dest)
    {
        // The exact runtime type must match, so a subclass throws before any bytes are written.
        if (instance.GetType() != typeof(AppProtos.NotificationUserGuildJoined))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserGuildJoined), instance.GetType());
        }
        string text = instance.id;
        if (text != null && !(text == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2 = instance.senderId;
        if (text2 != null && !(text2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        // Receiver ids are written one header each, in list order; a null list writes no field 3
        // at all.
        System.Collections.Generic.List<string> receiverIds = instance.receiverIds;
        System.Collections.Generic.List<string> values;
        if (receiverIds != null)
        {
            values = receiverIds;
            System.Collections.Generic.List<string> list = values;
            foreach (string item in list)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        string text3 = instance.message;
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        AppProtos.SourceType source = instance.source;
        // ORIGINAL is omitted, so an absent field 5 is what a reader sees for ORIGINAL.
        if (source != AppProtos.SourceType.ORIGINAL)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            AppProtos.SourceType enumPrivate = source;
            if (enumPrivate != AppProtos.SourceType.ORIGINAL)
            {
                if (enumPrivate != AppProtos.SourceType.FOLLOWUP)
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, enumPrivate);
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            }
        }
        string text4 = instance.senderName;
        if (text4 != null && !(text4 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text4, dest);
        }
        // As in the other writers, a zero dateCreated is not written and a non-zero one goes out
        // as a varint under header 0x38.
        long dateCreated = instance.dateCreated;
        if (dateCreated != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(dateCreated, dest);
        }
        long timeToLive = instance.timeToLive;
        if (timeToLive != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(timeToLive, dest);
        }
        // Here title is field 9, not field 10 as in the guild apply and invite writers, so
        // whatever reads this type must map 9 to title.
        string text5 = instance.title;
        if (text5 != null && !(text5 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text5, dest);
        }
        // guildName goes out as field 10 with header (10 << 3) | 2 = 0x52, and only when it is
        // non-empty.
        string text6 = instance.guildName;
        if (text6 != null && !(text6 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text6, dest);
        }
        System.Collections.Generic.List<string> parameters = instance.parameters;
        if (parameters != null)
        {
            values = parameters;
            System.Collections.Generic.List<string> list2 = values;
            foreach (string item2 in list2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(item2, dest);
            }
        }
        // Appends the kept unknown fields after field 11, in the same order the reader stored
        // them.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}

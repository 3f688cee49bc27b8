public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes fields in ascending field-number order (1, 2, 3), then any unknown fields saved from
    /// an earlier read. A nested message that is null is skipped entirely, so a reader sees it as
    /// absent rather than empty.
    /// </summary>
    private static void WriteCreateGuildResponse(AppProtos.CreateGuildResponse value, ProtoBuf.ProtoWriter writer)
    {
        // The type check is exact, so a subclass instance throws here instead of being written as
        // its base type. Only the base type's fields are known to this method.
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CreateGuildResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CreateGuildResponse), ((object)value).GetType());
        }
        ProtoBuf.SubItemToken token;
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if ((object)payloadSecurity != null)
        {
            // WireType.String is protobuf's length-delimited wire type, which carries nested
            // messages as well as text. The header for field 1 is tag (1<<3)|2, which is 10.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested message so its length can be
            // recorded. The token from each Start must reach its matching End, and nested pairs
            // must close in reverse order of opening.
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Guild guild = value.guild;
        if ((object)guild != null)
        {
            // Field 2 follows the same length-delimited pattern as field 1. Its tag is (2<<3)|2,
            // which is 18.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(guild, writer);
            MySerializer.WriteGuild(guild, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.GuildCode retVal = value.retVal;
        // The enum goes on the wire as its underlying int. Code 1 counts as the default and is
        // left off, so a reader that sees no field 3 keeps whatever retVal its instance already
        // holds.
        int retValCode = (int)retVal;
        if (retValCode != 1)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Only codes 1 through 31 are written. For example, a retVal cast from 0 or from 40
            // passes the check above but reaches ThrowEnumException, and the field-3 header has
            // already gone out by then.
            if (retValCode >= 1 && retValCode <= 31)
            {
                ProtoBuf.ProtoWriter.WriteInt32(retValCode, writer);
            }
            else
            {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)retVal);
            }
        }
        // Unknown fields captured by an earlier read are written back after the known ones. This
        // lets a message pass through this code without losing data it does not model.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Reads field headers until ReadFieldHeader returns 0, which marks the end of the current
    /// message or sub-item. Passing an existing value merges the stream into it instead of building
    /// a fresh object.
    /// </summary>
    private static AppProtos.CreateGuildResponse ReadCreateGuildResponse(AppProtos.CreateGuildResponse value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily when the first field arrives. A caller-supplied value
            // is therefore reused, and only a null one is replaced.
            if ((object)value == null)
            {
                value = new AppProtos.CreateGuildResponse();
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any field is stored in it. The same step is repeated at the end when no
                // field arrived.
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current payloadSecurity is passed to the nested reader. A second field 1
                    // in the stream therefore merges into the first object instead of replacing
                    // it, which is protobuf's rule for repeated singular message fields.
                    AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(value.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // If the nested read yields null, the reference already on the instance is
                    // kept.
                    if ((object)payloadSecurity != null)
                    {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.Guild guild = MySerializer.ReadGuild(value.guild, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)guild != null)
                    {
                        value.guild = guild;
                    }
                    break;
                }
                case 3:
                {
                    // Codes outside 1 through 31 are rejected here, the same range the writer
                    // enforces, so both directions accept identical values.
                    int retValCode = reader.ReadInt32();
                    if (retValCode < 1 || retValCode > 31)
                    {
                        reader.ThrowEnumException(typeof(AppProtos.GuildCode), retValCode);
                    }
                    // A code of 1 can still arrive and be stored here, even though this
                    // serializer's writer never emits it.
                    value.retVal = (AppProtos.GuildCode)retValCode;
                    break;
                }
                default:
                    // Any field number not handled above is stored as extension data instead of
                    // being dropped, so WriteCreateGuildResponse can emit it again.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        // A stream with no fields still produces a new instance, so a call that starts with null
        // never returns null.
        if ((object)value == null)
        {
            value = new AppProtos.CreateGuildResponse();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same pattern as WriteCreateGuildResponse, with two optional nested messages and no
    /// enum. Field 2 carries the feed.
    /// </summary>
    private static void WriteCreateUserFeedRequest(AppProtos.CreateUserFeedRequest value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CreateUserFeedRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CreateUserFeedRequest), ((object)value).GetType());
        }
        ProtoBuf.SubItemToken token;
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if ((object)payloadSecurity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.UserFeed feed = value.feed;
        if ((object)feed != null)
        {
            // The feed is length-delimited like payloadSecurity. Its body is produced by
            // WriteUserFeed inside the sub-item bracket.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(feed, writer);
            MySerializer.WriteUserFeed(feed, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Mirrors WriteCreateUserFeedRequest. Fields 1 and 2 are each read into the nested instance
    /// already present, if any, and other field numbers go to extension data.
    /// </summary>
    private static AppProtos.CreateUserFeedRequest ReadCreateUserFeedRequest(AppProtos.CreateUserFeedRequest value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                value = new AppProtos.CreateUserFeedRequest();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(value.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)payloadSecurity != null)
                    {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing value.feed lets repeated field-2 occurrences accumulate into one
                    // UserFeed. When no feed exists yet, ReadUserFeed is handed null.
                    AppProtos.UserFeed feed = MySerializer.ReadUserFeed(value.feed, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)feed != null)
                    {
                        value.feed = feed;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if ((object)value == null)
        {
            value = new AppProtos.CreateUserFeedRequest();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Emits the optional payloadSecurity as field 1 and the optional error as field 2. A response
    /// with neither produces only whatever extension data it holds.
    /// </summary>
    private static void WriteCreateUserFeedResponse(AppProtos.CreateUserFeedResponse value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CreateUserFeedResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CreateUserFeedResponse), ((object)value).GetType());
        }
        ProtoBuf.SubItemToken token;
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if ((object)payloadSecurity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Error error = value.error;
        if ((object)error != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            MySerializer.WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Reads the shape written by WriteCreateUserFeedResponse, keeping the same merge-into-existing
    /// behaviour for both nested messages.
    /// </summary>
    private static AppProtos.CreateUserFeedResponse ReadCreateUserFeedResponse(AppProtos.CreateUserFeedResponse value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                value = new AppProtos.CreateUserFeedResponse();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(value.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)payloadSecurity != null)
                    {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Reading into value.error lets several field-2 occurrences build up a single
                    // Error object.
                    AppProtos.Error error = MySerializer.ReadError(value.error, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)error != null)
                    {
                        value.error = error;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if ((object)value == null)
        {
            value = new AppProtos.CreateUserFeedResponse();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Zero-valued ints and an empty or null itemId are omitted, because absence already implies
    /// the default. For example, posX 0 and posY 5 emit only field 4, as tag (4&lt;&lt;3)|0 (which
    /// is 32) followed by the varint 5.
    /// </summary>
    private static void WriteCribItem(AppProtos.CribItem value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CribItem))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CribItem), ((object)value).GetType());
        }
        string itemId = value.itemId;
        // Both null and the empty string are skipped, so the reader cannot tell them apart; either
        // way it keeps its existing itemId.
        if (itemId != null && itemId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(itemId, writer);
        }
        int facing = value.facing;
        if (facing != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // A negative facing is still written because only zero is skipped. Protobuf's plain
            // int32 varint sign-extends negatives, so such a value takes ten bytes on the wire.
            ProtoBuf.ProtoWriter.WriteInt32(facing, writer);
        }
        int posX = value.posX;
        if (posX != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(posX, writer);
        }
        int posY = value.posY;
        if (posY != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(posY, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Fills a CribItem from its four fields. Any field that is absent keeps the value it already
    /// had on the instance.
    /// </summary>
    private static AppProtos.CribItem ReadCribItem(AppProtos.CribItem value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                value = new AppProtos.CribItem();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // A null string from the reader leaves the previous itemId in place, while an
                    // empty string is stored as is.
                    string itemId = reader.ReadString();
                    if (itemId != null)
                    {
                        value.itemId = itemId;
                    }
                    break;
                }
                case 2:
                    // These are plain assignments, so a later occurrence of the same scalar field
                    // overwrites an earlier one, as protobuf specifies for singular scalars.
                    value.facing = reader.ReadInt32();
                    break;
                case 3:
                    value.posX = reader.ReadInt32();
                    break;
                case 4:
                    value.posY = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if ((object)value == null)
        {
            value = new AppProtos.CribItem();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes an optional payloadSecurity as field 1 and a non-empty zenmetorId as field 2. No
    /// other field numbers are produced apart from stored extension data.
    /// </summary>
    private static void WriteCribRequest(AppProtos.CribRequest value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CribRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CribRequest), ((object)value).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if ((object)payloadSecurity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // Here the token is declared inside the block because this method opens only one
            // nested message.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // A zenmetorId that is empty or null is not sent, so the reader keeps its existing value
        // for that field.
        string zenmetorId = value.zenmetorId;
        if (zenmetorId != null && zenmetorId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(zenmetorId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Reads the payloadSecurity sub-message and the zenmetorId string, leaving every other field
    /// number to extension data.
    /// </summary>
    private static AppProtos.CribRequest ReadCribRequest(AppProtos.CribRequest value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                value = new AppProtos.CribRequest();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(value.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)payloadSecurity != null)
                    {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                {
                    // An empty zenmetorId is accepted and stored here, even though the writer
                    // never sends one.
                    string zenmetorId = reader.ReadString();
                    if (zenmetorId != null)
                    {
                        value.zenmetorId = zenmetorId;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if ((object)value == null)
        {
            value = new AppProtos.CribRequest();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Emits optional payloadSecurity (field 1), every element of cribId (field 2) and an optional
    /// error (field 3), in that order. Unknown fields saved from an earlier read follow them.
    /// </summary>
    private static void WriteCribResponse(AppProtos.CribResponse value, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)value).GetType() != (object)typeof(AppProtos.CribResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.CribResponse), ((object)value).GetType());
        }
        ProtoBuf.SubItemToken token;
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if ((object)payloadSecurity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Each element gets its own field-2 header, so the list is written in unpacked form. For
        // example, [3, 7] becomes tag 16, 3, tag 16, 7, and a null or empty list writes nothing.
        System.Collections.Generic.List<int> cribIds = value.cribId;
        if (cribIds != null)
        {
            foreach (int cribId in cribIds)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // Elements go out in list order, and duplicates are written as many times as they
                // appear.
                ProtoBuf.ProtoWriter.WriteInt32(cribId, writer);
            }
        }
        AppProtos.Error error = value.error;
        if ((object)error != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            MySerializer.WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)value, writer);
    }

    /// <summary>
    /// Reads a CribResponse in which field 2 can appear unpacked, packed, or as a mix of runs. The
    /// other fields follow the same merge pattern as the rest of the serializer.
    /// </summary>
    private static AppProtos.CribResponse ReadCribResponse(AppProtos.CribResponse value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if ((object)value == null)
            {
                value = new AppProtos.CribResponse();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field)
            {
                case 1:
                {
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(value.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)payloadSecurity != null)
                    {
                        value.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                {
                    System.Collections.Generic.List<int> cribIds = value.cribId;
                    if (cribIds == null)
                    {
                        cribIds = new System.Collections.Generic.List<int>();
                    }
                    // A field-2 header can carry either one unpacked varint or a length-delimited
                    // packed block, and the wire type tells which. Both forms are handled because
                    // protobuf allows either encoding for a repeated integer field.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = reader.FieldNumber;
                        // The field number is captured before the loop so TryReadFieldHeader can
                        // consume the next header only when it is field 2 again. A run of
                        // consecutive unpacked values is then gathered in one pass, and a
                        // different field number is left for the outer loop.
                        do
                        {
                            // Values are appended in stream order, so [3, 7] sent unpacked is read
                            // back as 3 then 7.
                            cribIds.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem reads the packed block's length prefix, and EndSubItem
                        // checks that the block was consumed exactly to that length.
                        ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain in the packed block. Each
                        // ReadInt32 consumes one varint until the recorded length is used up, so
                        // an empty block adds no values.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            cribIds.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
                    }
                    break;
                }
                case 3:
                {
                    // The error arrives as field 3 here, whereas CreateUserFeedResponse carries it
                    // as field 2. The field numbers are per message and must match the writer
                    // above.
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.Error error = MySerializer.ReadError(value.error, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((object)error != null)
                    {
                        value.error = error;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)value);
                    break;
            }
        }
        if ((object)value == null)
        {
            // As in the other readers, an empty stream yields a new CribResponse rather than null.
            value = new AppProtos.CribResponse();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}

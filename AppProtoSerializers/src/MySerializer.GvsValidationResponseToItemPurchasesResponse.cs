public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one GvsValidationResponse from the current position of source, merging into obj when
    /// one is passed in and creating a new instance otherwise. Fields can arrive in any order. Each
    /// one overwrites or merges into the matching member. The loop ends when ReadFieldHeader
    /// returns zero, which happens at the end of the stream or of the enclosing sub-item.
    /// </summary>
    private static AppProtos.GvsValidationResponse ReadGvsValidationResponse(AppProtos.GvsValidationResponse obj, ProtoBuf.ProtoReader source)
    {
        // Declared outside the loop so that field 4 can assign it inside the switch. If field 4
        // appears more than once, the last value read is the one stored in gvsErrorCode.
        AppProtos.ErrorCode x0 = default(AppProtos.ErrorCode);
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or zero at the end of this message. Zero
        // ends the loop, and the method then makes sure an object exists before returning.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    // The object is created only when the first field arrives. NoteObject
                    // registers the new instance with the reader before its members are filled.
                    // Every case repeats this check because any field may come first.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    // The current payloadSecurity is passed to ReadPayloadSecurity, so a second
                    // field 1 in the same stream merges into the existing child instead of
                    // replacing it.
                    AppProtos.PayloadSecurity tmp1 = obj.payloadSecurity;
                    // StartSubItem limits the reader to the length-prefixed bytes of the nested
                    // message. This is why ReadPayloadSecurity's own loop stops at the child's end
                    // and not at the end of the outer message. The token must be handed back to
                    // EndSubItem after the child is read.
                    ProtoBuf.SubItemToken _childTokenx1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.PayloadSecurity x1 = ReadPayloadSecurity(tmp1, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childTokenx1, source);
                    AppProtos.PayloadSecurity _xx1 = x1;
                    // A null result leaves the existing payloadSecurity in place rather than
                    // clearing it.
                    if (_xx1 != null) obj.payloadSecurity = _xx1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    AppProtos.Error tmp2 = obj.error;
                    ProtoBuf.SubItemToken _childTokenx2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // As with field 1, the current error is passed in so that repeated occurrences
                    // merge. A null result from ReadError does not overwrite the member.
                    AppProtos.Error x2 = ReadError(tmp2, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childTokenx2, source);
                    AppProtos.Error _xx2 = x2;
                    if (_xx2 != null) obj.error = _xx2;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    // A plain varint boolean. A message that omits field 3 leaves success as the
                    // object already had it.
                    bool x3 = source.ReadBoolean();
                    obj.success = x3;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    // The raw varint is mapped through a fixed table instead of being cast. For
                    // example, 4 becomes ErrorCode.SYNC_FAIL and 13 becomes ErrorCode.APP_FINISH.
                    // Zero, negative values and anything above 13 fall to the default branch.
                    int enumValue = source.ReadInt32();
                    switch (enumValue)
                    {
                        case 1: x0 = AppProtos.ErrorCode.OK; break;
                        case 2: x0 = AppProtos.ErrorCode.UNKNOWN; break;
                        case 3: x0 = AppProtos.ErrorCode.INVALID; break;
                        case 4: x0 = AppProtos.ErrorCode.SYNC_FAIL; break;
                        case 5: x0 = AppProtos.ErrorCode.BODY_POINTS_OUT_OF_VIEW; break;
                        case 6: x0 = AppProtos.ErrorCode.NOT_BODY; break;
                        case 7: x0 = AppProtos.ErrorCode.NOT_SEMAANTIC; break;
                        case 8: x0 = AppProtos.ErrorCode.NOT_CLOTHING; break;
                        case 9: x0 = AppProtos.ErrorCode.NO_BODY; break;
                        case 10: x0 = AppProtos.ErrorCode.MORATORIUM; break;
                        case 11: x0 = AppProtos.ErrorCode.OFF_LIMIT; break;
                        case 12: x0 = AppProtos.ErrorCode.NOT_FOUND; break;
                        case 13: x0 = AppProtos.ErrorCode.APP_FINISH; break;
                        // An unlisted value raises an enum exception through the reader, so the
                        // assignment below is not reached for it.
                        default: source.ThrowEnumException(typeof(AppProtos.ErrorCode), enumValue); break;
                    }
                    obj.gvsErrorCode = x0;
                    break;
                }
                case 5: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    // hardCurrency and softCurrency are both read as 64-bit varints and stored
                    // directly. A later occurrence of the same field overwrites an earlier one.
                    long x4 = source.ReadInt64();
                    obj.hardCurrency = x4;
                    break;
                }
                case 6: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    long x5 = source.ReadInt64();
                    obj.softCurrency = x5;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
                    // Field numbers this method does not know are kept as extension data on obj
                    // instead of being dropped. A matching writer can then emit them again through
                    // AppendExtensionData.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty message, one whose first header is already zero, still yields a fresh
        // registered instance rather than null.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.GvsValidationResponse(), source);
        return obj;
    }
    private static void WriteIapAttribute(AppProtos.IapAttribute obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact IapAttribute type is accepted. A derived instance throws before anything
        // is written, so no partial output is produced for it.
        if (obj.GetType() != typeof(AppProtos.IapAttribute)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.IapAttribute), obj.GetType());
        {
            string val = obj.type;
            // Null and empty strings are both skipped, so a reader cannot tell them apart. An
            // empty type read back leaves the member at whatever value the object starts with.
            if (val != null && val != "")
            {
                // Field 1 uses the length-delimited wire type, which protobuf uses for strings.
                // WriteString then writes the length and the UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.value;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        // Extension data captured by ReadIapAttribute is written after the known fields, so
        // unknown fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills obj from source, or a new IapAttribute if obj is null, by reading field 1 into type
    /// and field 2 into value. A null string from the reader leaves the member as it was. Unknown
    /// fields go to extension data. The loop stops at the end of the enclosing sub-item that the
    /// caller opened.
    /// </summary>
    private static AppProtos.IapAttribute ReadIapAttribute(AppProtos.IapAttribute obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IapAttribute(), source);
                    string x1 = source.ReadString();
                    if (x1 != null) obj.type = x1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IapAttribute(), source);
                    string x2 = source.ReadString();
                    if (x2 != null) obj.value = x2;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IapAttribute(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IapAttribute(), source);
        return obj;
    }
    private static void WriteIdentifierV2(AppProtos.IdentifierV2 obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AppProtos.IdentifierV2)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.IdentifierV2), obj.GetType());
        {
            // deviceAttribute is written as a nested message under field 1 only when it is not
            // null. A null attribute simply leaves field 1 out.
            AppProtos.IapAttribute val = obj.deviceAttribute;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves space for the length prefix, and EndSubItem fills it in
                // once WriteIapAttribute has written the body. The two calls must pair up around
                // the nested write, with the same token.
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WriteIapAttribute(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        {
            // userAttribute follows the same nested pattern under field 2. Field 1 is always
            // emitted before field 2 when both are present.
            AppProtos.IapAttribute val = obj.userAttribute;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WriteIapAttribute(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an IdentifierV2 by delegating fields 1 and 2 to ReadIapAttribute, each inside its own
    /// sub-item bracket. An attribute the object already holds is passed in, so repeated
    /// occurrences merge into it. Unknown fields are kept as extension data.
    /// </summary>
    private static AppProtos.IdentifierV2 ReadIdentifierV2(AppProtos.IdentifierV2 obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IdentifierV2(), source);
                    // Passing the current deviceAttribute lets ReadIapAttribute update it in
                    // place. If it is null, ReadIapAttribute creates a new one.
                    AppProtos.IapAttribute tmp1 = obj.deviceAttribute;
                    ProtoBuf.SubItemToken _childTokenx1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.IapAttribute x1 = ReadIapAttribute(tmp1, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childTokenx1, source);
                    AppProtos.IapAttribute _xx1 = x1;
                    if (_xx1 != null) obj.deviceAttribute = _xx1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IdentifierV2(), source);
                    AppProtos.IapAttribute tmp2 = obj.userAttribute;
                    ProtoBuf.SubItemToken _childTokenx2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.IapAttribute x2 = ReadIapAttribute(tmp2, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childTokenx2, source);
                    AppProtos.IapAttribute _xx2 = x2;
                    if (_xx2 != null) obj.userAttribute = _xx2;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IdentifierV2(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.IdentifierV2(), source);
        return obj;
    }
    private static void WriteInitRequest(AppProtos.InitRequest obj, ProtoBuf.ProtoWriter dest)
    {
        // Rejects derived types. It then writes gameVersion, os and checksum in field order 1, 2,
        // 3, and appends any extension data last.
        if (obj.GetType() != typeof(AppProtos.InitRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InitRequest), obj.GetType());
        {
            string val = obj.gameVersion;
            // A null or empty gameVersion produces no bytes for field 1.
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        // iOS is the value treated as unset, so it is never written. A reader that finds no
        // field 2 leaves os as the object already had it, so an iOS value is only restored if
        // that is what the object starts with.
        if (obj.os != AppProtos.OsEnum.iOS) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            AppProtos.OsEnum x2 = obj.os;
            // Each member is written as its wire value 1 to 5, the table ReadInitRequest maps back.
            switch (x2) {
                case AppProtos.OsEnum.iOS: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.OsEnum.Android: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.OsEnum.Facebook: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.OsEnum.PC: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                case AppProtos.OsEnum.Mac: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
                // A value outside the five listed members raises an enum exception from the
                // writer. By then the field 2 header has already been written to dest.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, x2); break;
            }
        }
        {
            string val = obj.checksum;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static AppProtos.InitRequest ReadInitRequest(AppProtos.InitRequest obj, ProtoBuf.ProtoReader source)
    {
        // Holds the mapped OsEnum while field 2 is processed. It is assigned to obj.os only after
        // a listed wire value has been matched.
        AppProtos.OsEnum x2 = default(AppProtos.OsEnum);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitRequest(), source);
                    // A missing field 1 leaves gameVersion untouched, and so does a null string
                    // from the reader.
                    string x1 = source.ReadString();
                    if (x1 != null) obj.gameVersion = x1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitRequest(), source);
                    int enumValue = source.ReadInt32();
                    // Only 1 to 5 are accepted, the table WriteInitRequest writes; anything else
                    // throws.
                    switch (enumValue)
                    {
                        case 1: x2 = AppProtos.OsEnum.iOS; break;
                        case 2: x2 = AppProtos.OsEnum.Android; break;
                        case 3: x2 = AppProtos.OsEnum.Facebook; break;
                        case 4: x2 = AppProtos.OsEnum.PC; break;
                        case 5: x2 = AppProtos.OsEnum.Mac; break;
                        default: source.ThrowEnumException(typeof(AppProtos.OsEnum), enumValue); break;
                    }
                    // For example, a wire value of 2 sets os to Android. A value of 6 never
                    // reaches this line, because the default branch above throws.
                    obj.os = x2;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitRequest(), source);
                    // checksum is read from field 3 into a local, then copied to the object only
                    // if it is not null.
                    string x4 = source.ReadString();
                    if (x4 != null) obj.checksum = x4;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitRequest(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitRequest(), source);
        return obj;
    }
    /// <summary>
    /// Writes appURL and gamedataURL as strings, serverTime as a varint and error as a nested
    /// message, in field order 1 to 4. Each member is skipped when it holds its unset value.
    /// </summary>
    private static void WriteInitResponse(AppProtos.InitResponse obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AppProtos.InitResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InitResponse), obj.GetType());
        {
            string val = obj.appURL;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.gamedataURL;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            long val = obj.serverTime;
            // A serverTime of 0 is not written. Reading such a message leaves serverTime as the
            // object already had it, not necessarily 0.
            if (val != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            // error is nested through WriteError under field 4 and is omitted when null.
            AppProtos.Error val = obj.error;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WriteError(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an InitResponse field by field. Fields 1 and 2 are strings, field 3 is a 64-bit varint
    /// and field 4 is a nested Error merged into any existing one. Unknown field numbers are stored
    /// as extension data.
    /// </summary>
    private static AppProtos.InitResponse ReadInitResponse(AppProtos.InitResponse obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
                    string x1 = source.ReadString();
                    if (x1 != null) obj.appURL = x1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
                    string x2 = source.ReadString();
                    if (x2 != null) obj.gamedataURL = x2;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
                    long x3 = source.ReadInt64();
                    obj.serverTime = x3;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
                    AppProtos.Error tmp4 = obj.error;
                    // The sub-item bracket confines ReadError to the bytes of field 4. EndSubItem
                    // then moves the reader back to the outer message.
                    ProtoBuf.SubItemToken _childToken4 = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.Error x4 = ReadError(tmp4, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childToken4, source);
                    AppProtos.Error _xx4 = x4;
                    if (_xx4 != null) obj.error = _xx4;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);
        return obj;
    }
    /// <summary>
    /// Writes the nine Inventory fields in ascending order. Strings are skipped when null or empty,
    /// and quantity and the two dates are skipped at 0. npcId uses -1 as its unset value. Extension
    /// data is appended last.
    /// </summary>
    private static void WriteInventory(AppProtos.Inventory obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AppProtos.Inventory)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Inventory), obj.GetType());
        {
            string val = obj.id;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.playerId;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.itemId;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = obj.quantity;
            // A quantity of 0 emits nothing. A negative quantity is written as a 32-bit varint,
            // which still takes ten bytes on the wire.
            if (val != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            long val = obj.dateCreated;
            // dateCreated and dateLastUpdated are both treated as unset at 0L and are written as
            // 64-bit varints otherwise.
            if (val != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            long val = obj.dateLastUpdated;
            if (val != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
        }
        {
            string val = obj.name;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = obj.category;
            if (val != null && val != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            int val = obj.npcId;
            // Unlike the other integers, npcId is treated as unset at -1. An npcId of 0 is
            // therefore written, while -1 is left out. On reading, a missing field 9 leaves npcId
            // as the object already had it.
            if (val != -1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads Inventory fields 1 to 9 into the matching members. Each string is copied only when the
    /// reader returns a non-null value. Each number is stored as read, so a later duplicate field
    /// wins. Unknown field numbers are kept as extension data.
    /// </summary>
    private static AppProtos.Inventory ReadInventory(AppProtos.Inventory obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    string x1 = source.ReadString();
                    if (x1 != null) obj.id = x1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    string x2 = source.ReadString();
                    if (x2 != null) obj.playerId = x2;
                    break;
                }
                case 3: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    string x3 = source.ReadString();
                    if (x3 != null) obj.itemId = x3;
                    break;
                }
                case 4: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    int x4 = source.ReadInt32();
                    obj.quantity = x4;
                    break;
                }
                case 5: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    long x5 = source.ReadInt64();
                    obj.dateCreated = x5;
                    break;
                }
                case 6: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    long x6 = source.ReadInt64();
                    obj.dateLastUpdated = x6;
                    break;
                }
                case 7: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    string x7 = source.ReadString();
                    if (x7 != null) obj.name = x7;
                    break;
                }
                case 8: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    string x8 = source.ReadString();
                    if (x8 != null) obj.category = x8;
                    break;
                }
                case 9: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    // Any int32 read here is stored as-is, including -1, even though the writer
                    // never emits -1.
                    int x9 = source.ReadInt32();
                    obj.npcId = x9;
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.Inventory(), source);
        return obj;
    }
    /// <summary>
    /// Writes payloadSecurity as nested field 1. Each element of items is then written as its own
    /// field 2 entry, followed by any extension data.
    /// </summary>
    private static void WriteItemPurchasesRequest(AppProtos.ItemPurchasesRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AppProtos.ItemPurchasesRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemPurchasesRequest), obj.GetType());
        {
            AppProtos.PayloadSecurity val = obj.payloadSecurity;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WritePayloadSecurity(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        {
            System.Collections.Generic.List<AppProtos.ItemQuantity> vals = obj.items;
            // A null list writes nothing, and so does an empty one. Neither puts a count or marker
            // on the wire, so a reader sees no field 2 in either case.
            if (vals != null)
            {
                foreach (AppProtos.ItemQuantity val in vals)
                {
                    // Each ItemQuantity gets its own field 2 header and length-prefixed body. A
                    // list of three items therefore produces three consecutive field 2 entries, in
                    // list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    WriteItemQuantity(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an ItemPurchasesRequest. Field 1 is merged into the existing payloadSecurity. A run of
    /// field 2 entries is read as ItemQuantity elements and appended to a list. Unknown fields are
    /// kept as extension data.
    /// </summary>
    private static AppProtos.ItemPurchasesRequest ReadItemPurchasesRequest(AppProtos.ItemPurchasesRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.ItemPurchasesRequest(), source);
                    AppProtos.PayloadSecurity tmp1 = obj.payloadSecurity;
                    ProtoBuf.SubItemToken _childTokenx1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.PayloadSecurity x1 = ReadPayloadSecurity(tmp1, source);
                    ProtoBuf.ProtoReader.EndSubItem(_childTokenx1, source);
                    AppProtos.PayloadSecurity _xx1 = x1;
                    if (_xx1 != null) obj.payloadSecurity = _xx1;
                    break;
                }
                case 2: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.ItemPurchasesRequest(), source);
                    // Uses the object's existing items list when there is one, so elements read
                    // here are added after whatever it already contains. Otherwise it starts a new
                    // list.
                    System.Collections.Generic.List<AppProtos.ItemQuantity> tmp2 = obj.items ?? new System.Collections.Generic.List<AppProtos.ItemQuantity>();
                    // Remembers the field number, 2, so that the loop below can keep consuming
                    // consecutive entries with that same number.
                    int _fieldNumberx1 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<AppProtos.ItemQuantity> _tmpx1 = tmp2;
                        ProtoBuf.SubItemToken _childTokenx2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read into a fresh ItemQuantity, since null is passed
                        // instead of an existing instance. Elements are never merged with one
                        // another.
                        AppProtos.ItemQuantity x2 = ReadItemQuantity(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(_childTokenx2, source);
                        _tmpx1.Add(x2);
                    } while (source.TryReadFieldHeader(_fieldNumberx1));
                    break;
                }
                default: {
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.ItemPurchasesRequest(), source);
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.ItemPurchasesRequest(), source);
        return obj;
    }
    /// <summary>
    /// Writes payloadSecurity, error, success and the currencies list as fields 1 to 4, then
    /// extension data. Every Currency element is written under its own field 4 header.
    /// </summary>
    private static void WriteItemPurchasesResponse(AppProtos.ItemPurchasesResponse obj, ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(AppProtos.ItemPurchasesResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemPurchasesResponse), obj.GetType());
        {
            AppProtos.PayloadSecurity val = obj.payloadSecurity;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WritePayloadSecurity(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        {
            AppProtos.Error val = obj.error;
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                WriteError(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
            }
        }
        {
            bool val = obj.success;
            // success is written only when true. A false value and a missing field look the same
            // on the wire.
            if (val)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            // currencies follows the same repeated-entry layout as items in
            // WriteItemPurchasesRequest. A null list produces no field 4 entries.
            System.Collections.Generic.List<AppProtos.Currency> vals = obj.currencies;
            if (vals != null)
            {
                foreach (AppProtos.Currency val in vals)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken _token = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    WriteCurrency(val, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(_token, dest);
                }
            }
        }
        // Unknown fields carried by this response are written after field 4, which keeps the
        // output in ascending order for the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}

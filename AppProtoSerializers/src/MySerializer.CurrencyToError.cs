/*
 * Converts a set of AppProtos messages and enums to and from the protobuf wire format, using
 * paired static Write and Read methods on the partial MySerializer TypeModel. Each message writer
 * rejects subclasses and emits its known fields in field-number order, leaving out null or default
 * values. It nests child messages as length-delimited sub-items by calling the child's writer
 * between StartSubItem and EndSubItem, then appends stored unknown fields. Each message reader
 * loops over field headers until none remain, creates its target lazily when given null, and
 * dispatches by field number to scalar reads or child readers. Enum values are checked against an
 * explicit list on both sides, and any other number goes to ThrowEnumException.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Writes a Currency's known fields, then its extension data. obj must be non-null because
    /// GetType is called on it first, and the exact-type test rejects every subclass of
    /// AppProtos.Currency.
    /// </summary>
    private static void WriteCurrency(AppProtos.Currency obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(AppProtos.Currency)))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Currency), obj.GetType());
        // A type of 1 is not written at all. So when this message is read back, an instance that
        // gets no field 1 keeps whatever type it already held; every other value is written as
        // varint field 1.
        AppProtos.Currency.CurrencyType tmp = obj.type;
        if (tmp != ((AppProtos.Currency.CurrencyType)1))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            AppProtos.Currency.CurrencyType tmp0 = tmp;
            // Only the numbers 1 through 10 are accepted. For example, a type cast from 11 matches
            // no branch and reaches ThrowEnumException.
            if (tmp0 == ((AppProtos.Currency.CurrencyType)1)) ProtoWriter.WriteInt32((int)1,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)2)) ProtoWriter.WriteInt32((int)2,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)3)) ProtoWriter.WriteInt32((int)3,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)4)) ProtoWriter.WriteInt32((int)4,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)5)) ProtoWriter.WriteInt32((int)5,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)6)) ProtoWriter.WriteInt32((int)6,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)7)) ProtoWriter.WriteInt32((int)7,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)8)) ProtoWriter.WriteInt32((int)8,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)9)) ProtoWriter.WriteInt32((int)9,dest);
            else if (tmp0 == ((AppProtos.Currency.CurrencyType)10)) ProtoWriter.WriteInt32((int)10,dest);
            else ProtoWriter.ThrowEnumException(dest, tmp0);
        }
        // amount is written as varint field 2 only when it is nonzero, so an amount of 0 produces
        // no bytes for this field.
        long tmp2 = obj.amount;
        if (tmp2 != ((int)0))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt64(tmp2, dest);
        }
        // Extension data held on obj, such as unrecognized fields kept by ReadCurrency, is written
        // after the known fields.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a Currency from the current message. If obj is non-null, fields present on the wire
    /// overwrite its members and absent fields keep their values. If obj is null, a new instance is
    /// created at the first field, or after the loop when there are no fields, so the result is
    /// never null.
    /// </summary>
    private static AppProtos.Currency ReadCurrency(AppProtos.Currency obj, ProtoReader source)
    {
        // newtype carries the checked enum value from the range test to the store into obj.type.
        AppProtos.Currency.CurrencyType newtype = default(AppProtos.Currency.CurrencyType);
        int fieldNumber;
        // The loop ends when ReadFieldHeader returns zero or less, meaning the current message has
        // no more fields.
        while ((fieldNumber = source.ReadFieldHeader()) > ((int)0))
        {
            if (fieldNumber == 1)
            {
                // Every branch creates obj before storing into it, so whichever field arrives
                // first produces the instance and hands it to NoteObject.
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Currency(), source);
                int tmp1 = source.ReadInt32();
                // Only wire values 1 through 10 are accepted. For example, a wire value of 0
                // matches no branch and goes to ThrowEnumException together with the raw number.
                if (tmp1 == ((int)1)) newtype = (AppProtos.Currency.CurrencyType)1;
                else if (tmp1 == ((int)2)) newtype = (AppProtos.Currency.CurrencyType)2;
                else if (tmp1 == ((int)3)) newtype = (AppProtos.Currency.CurrencyType)3;
                else if (tmp1 == ((int)4)) newtype = (AppProtos.Currency.CurrencyType)4;
                else if (tmp1 == ((int)5)) newtype = (AppProtos.Currency.CurrencyType)5;
                else if (tmp1 == ((int)6)) newtype = (AppProtos.Currency.CurrencyType)6;
                else if (tmp1 == ((int)7)) newtype = (AppProtos.Currency.CurrencyType)7;
                else if (tmp1 == ((int)8)) newtype = (AppProtos.Currency.CurrencyType)8;
                else if (tmp1 == ((int)9)) newtype = (AppProtos.Currency.CurrencyType)9;
                else if (tmp1 == ((int)10)) newtype = (AppProtos.Currency.CurrencyType)10;
                else source.ThrowEnumException(typeof(AppProtos.Currency.CurrencyType), tmp1);
                // A repeated field 1 overwrites type each time, so the last occurrence wins.
                obj.type = newtype;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Currency(), source);
                long tmp2 = source.ReadInt64();
                // A repeated field 2 likewise overwrites amount, so with amounts 5 and then 7 on
                // the wire the result is 7.
                obj.amount = tmp2;
            }
            else
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Currency(), source);
                // Any field number other than 1 or 2 is stored as extension data on obj instead of
                // being skipped.
                source.AppendExtensionData(obj);
            }
        }
        // Handles an empty message: no field was read, so obj is still null and is created here.
        if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Currency(), source);
        return obj;
    }
    /// <summary>
    /// Writes a bare CurrencyType as varint field 1, with the same number checks as WriteCurrency.
    /// Unlike WriteCurrency, it does not skip the value 1.
    /// </summary>
    private static void WriteCurrencyType(AppProtos.Currency.CurrencyType obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (obj == ((AppProtos.Currency.CurrencyType)1)) ProtoWriter.WriteInt32((int)1,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)2)) ProtoWriter.WriteInt32((int)2,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)3)) ProtoWriter.WriteInt32((int)3,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)4)) ProtoWriter.WriteInt32((int)4,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)5)) ProtoWriter.WriteInt32((int)5,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)6)) ProtoWriter.WriteInt32((int)6,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)7)) ProtoWriter.WriteInt32((int)7,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)8)) ProtoWriter.WriteInt32((int)8,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)9)) ProtoWriter.WriteInt32((int)9,dest);
        else if (obj == ((AppProtos.Currency.CurrencyType)10)) ProtoWriter.WriteInt32((int)10,dest);
        else ProtoWriter.ThrowEnumException(dest, obj);
    }
    /// <summary>
    /// Reads one CurrencyType varint without reading a field header, so the caller must already
    /// have consumed it. result starts at the enum's default and is replaced only by a number from
    /// 1 to 10.
    /// </summary>
    private static AppProtos.Currency.CurrencyType ReadCurrencyType(AppProtos.Currency.CurrencyType obj, ProtoReader source)
    {
        AppProtos.Currency.CurrencyType result = default(AppProtos.Currency.CurrencyType);
        int tmp = source.ReadInt32();
        if (tmp == ((int)1)) result = (AppProtos.Currency.CurrencyType)1;
        else if (tmp == ((int)2)) result = (AppProtos.Currency.CurrencyType)2;
        else if (tmp == ((int)3)) result = (AppProtos.Currency.CurrencyType)3;
        else if (tmp == ((int)4)) result = (AppProtos.Currency.CurrencyType)4;
        else if (tmp == ((int)5)) result = (AppProtos.Currency.CurrencyType)5;
        else if (tmp == ((int)6)) result = (AppProtos.Currency.CurrencyType)6;
        else if (tmp == ((int)7)) result = (AppProtos.Currency.CurrencyType)7;
        else if (tmp == ((int)8)) result = (AppProtos.Currency.CurrencyType)8;
        else if (tmp == ((int)9)) result = (AppProtos.Currency.CurrencyType)9;
        else if (tmp == ((int)10)) result = (AppProtos.Currency.CurrencyType)10;
        else source.ThrowEnumException(typeof(AppProtos.Currency.CurrencyType), tmp);
        return result;
    }
    /// <summary>
    /// Writes a DataMap as repeated field 1, with each MapEntry in its own length-delimited
    /// sub-message. A null entries list writes nothing for field 1, and so does an empty list.
    /// </summary>
    private static void WriteDataMap(AppProtos.DataMap obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(AppProtos.DataMap)))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.DataMap), obj.GetType());
        // obj must be non-null here, because the GetType check above would already have thrown on
        // null.
        var tmp = obj.entries;
        if (tmp != null)
        {
            System.Collections.Generic.List<AppProtos.MapEntry> tmp0 = tmp;
            foreach (AppProtos.MapEntry tmp1 in tmp0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // EndSubItem must receive the token from the matching StartSubItem. WriteMapEntry
                // must run between the two calls so that the entry's bytes fall inside this
                // length-prefixed field.
                SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
                WriteMapEntry(tmp1, dest);
                ProtoWriter.EndSubItem(tmp2, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a DataMap, creating the instance lazily like the other readers when obj is null.
    /// </summary>
    private static AppProtos.DataMap ReadDataMap(AppProtos.DataMap obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > ((int)0))
        {
            if (fieldNumber == 1)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DataMap(), source);
                var tmp = obj.entries;
                if (tmp == null) tmp = new System.Collections.Generic.List<AppProtos.MapEntry>();
                // tmp0 stores the field number just read, which is 1. The do/while can then take
                // consecutive field-1 headers without going back to the outer loop. For example,
                // three entries in a row are read in one pass, while a different field between
                // them sends control back to the outer while.
                int tmp0 = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<AppProtos.MapEntry> tmp1 = tmp;
                    SubItemToken tmp2 = ProtoReader.StartSubItem(source);
                    // Each entry is read into a fresh MapEntry, because null is passed, so no two
                    // entries share an instance.
                    AppProtos.MapEntry tmp3 = ReadMapEntry(null, source);
                    ProtoReader.EndSubItem(tmp2, source);
                    tmp1.Add(tmp3);
                } while (source.TryReadFieldHeader(tmp0));
            }
            else
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DataMap(), source);
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DataMap(), source);
        return obj;
    }
    /// <summary>
    /// Writes a DeviceType as varint field 1. Only 1 and 2 are valid, and anything else reaches
    /// ThrowEnumException.
    /// </summary>
    private static void WriteDeviceType(AppProtos.DeviceType obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (obj == ((AppProtos.DeviceType)1)) ProtoWriter.WriteInt32((int)1,dest);
        else if (obj == ((AppProtos.DeviceType)2)) ProtoWriter.WriteInt32((int)2,dest);
        else ProtoWriter.ThrowEnumException(dest, obj);
    }
    /// <summary>
    /// Reads a DeviceType varint whose header the caller has already read. For example, wire value
    /// 2 yields (DeviceType)2, while 3 goes to ThrowEnumException.
    /// </summary>
    private static AppProtos.DeviceType ReadDeviceType(AppProtos.DeviceType obj, ProtoReader source)
    {
        AppProtos.DeviceType result = default(AppProtos.DeviceType);
        int tmp = source.ReadInt32();
        if (tmp == ((int)1)) result = (AppProtos.DeviceType)1;
        else if (tmp == ((int)2)) result = (AppProtos.DeviceType)2;
        else source.ThrowEnumException(typeof(AppProtos.DeviceType), tmp);
        return result;
    }
    /// <summary>
    /// Writes a DisplayUserRequest: payloadSecurity as nested field 1 when it is set, then
    /// zenmetorId as string field 2.
    /// </summary>
    private static void WriteDisplayUserRequest(AppProtos.DisplayUserRequest obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(AppProtos.DisplayUserRequest)))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.DisplayUserRequest), obj.GetType());
        var tmp = obj.payloadSecurity;
        if (tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tmp1 = ProtoWriter.StartSubItem(tmp, dest);
            WritePayloadSecurity(tmp, dest);
            ProtoWriter.EndSubItem(tmp1, dest);
        }
        var tmp2 = obj.zenmetorId;
        // A null zenmetorId and an empty one are both left out. A reader sees no field 2 in either
        // case and cannot tell them apart.
        if (tmp2 != null && tmp2 != ((string)""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(tmp2, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static AppProtos.DisplayUserRequest ReadDisplayUserRequest(AppProtos.DisplayUserRequest obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > ((int)0))
        {
            if (fieldNumber == 1)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserRequest(), source);
                // The current payloadSecurity, which may be null, is passed to ReadPayloadSecurity
                // inside a sub-item. The returned value is stored only when it is non-null.
                AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
                SubItemToken tmp1 = ProtoReader.StartSubItem(source);
                AppProtos.PayloadSecurity val = ReadPayloadSecurity(tmp, source);
                ProtoReader.EndSubItem(tmp1, source);
                var tmp0 = val;
                if (tmp0 != null) obj.payloadSecurity = tmp0;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserRequest(), source);
                string tmp2 = source.ReadString();
                // A null from ReadString leaves zenmetorId unchanged, while any non-null string
                // read, including an empty one, replaces it.
                if (tmp2 != null) obj.zenmetorId = tmp2;
            }
            else
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserRequest(), source);
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserRequest(), source);
        return obj;
    }
    /// <summary>
    /// Writes a DisplayUserResponse with up to three nested messages: payloadSecurity, error and
    /// user as fields 1, 2 and 3. Each is skipped when null and framed by its own
    /// StartSubItem/EndSubItem pair.
    /// </summary>
    private static void WriteDisplayUserResponse(AppProtos.DisplayUserResponse obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(AppProtos.DisplayUserResponse)))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.DisplayUserResponse), obj.GetType());
        var tmp = obj.payloadSecurity;
        if (tmp != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken tmp0 = ProtoWriter.StartSubItem(tmp, dest);
            WritePayloadSecurity(tmp, dest);
            ProtoWriter.EndSubItem(tmp0, dest);
        }
        var tmp1 = obj.error;
        if (tmp1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken tmp2 = ProtoWriter.StartSubItem(tmp1, dest);
            WriteError(tmp1, dest);
            ProtoWriter.EndSubItem(tmp2, dest);
        }
        var tmp3 = obj.user;
        if (tmp3 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken tmp4 = ProtoWriter.StartSubItem(tmp3, dest);
            WriteUser(tmp3, dest);
            ProtoWriter.EndSubItem(tmp4, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads a DisplayUserResponse. Each nested field follows one pattern: pass the current member
    /// to its reader inside a sub-item, then store the result only when it is non-null.
    /// </summary>
    private static AppProtos.DisplayUserResponse ReadDisplayUserResponse(AppProtos.DisplayUserResponse obj, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > ((int)0))
        {
            if (fieldNumber == 1)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserResponse(), source);
                AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
                SubItemToken tmp0 = ProtoReader.StartSubItem(source);
                AppProtos.PayloadSecurity val = ReadPayloadSecurity(tmp, source);
                ProtoReader.EndSubItem(tmp0, source);
                var tmp1 = val;
                if (tmp1 != null) obj.payloadSecurity = tmp1;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserResponse(), source);
                AppProtos.Error tmp2 = obj.error;
                SubItemToken tmp3 = ProtoReader.StartSubItem(source);
                // ReadError updates the Error it is given and returns it, so a second field 2 on
                // the wire changes the message of the existing error rather than creating another
                // one.
                AppProtos.Error val0 = ReadError(tmp2, source);
                ProtoReader.EndSubItem(tmp3, source);
                var tmp4 = val0;
                if (tmp4 != null) obj.error = tmp4;
            }
            else if (fieldNumber == 3)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserResponse(), source);
                AppProtos.User tmp5 = obj.user;
                SubItemToken tmp6 = ProtoReader.StartSubItem(source);
                // The current user is passed to ReadUser in the same way, and the returned value
                // replaces obj.user only when it is non-null.
                AppProtos.User val1 = ReadUser(tmp5, source);
                ProtoReader.EndSubItem(tmp6, source);
                var tmp7 = val1;
                if (tmp7 != null) obj.user = tmp7;
            }
            else
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserResponse(), source);
                source.AppendExtensionData(obj);
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.DisplayUserResponse(), source);
        return obj;
    }
    /// <summary>
    /// Writes an Environment as varint field 1. The valid values are 1, 2 and 3.
    /// </summary>
    private static void WriteEnvironment(AppProtos.Environment obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (obj == ((AppProtos.Environment)1)) ProtoWriter.WriteInt32((int)1,dest);
        else if (obj == ((AppProtos.Environment)2)) ProtoWriter.WriteInt32((int)2,dest);
        else if (obj == ((AppProtos.Environment)3)) ProtoWriter.WriteInt32((int)3,dest);
        else ProtoWriter.ThrowEnumException(dest, obj);
    }
    /// <summary>
    /// Reads an Environment varint whose header is already consumed. It returns 1, 2 or 3 as the
    /// enum, and any other number goes to ThrowEnumException.
    /// </summary>
    private static AppProtos.Environment ReadEnvironment(AppProtos.Environment obj, ProtoReader source)
    {
        AppProtos.Environment result = default(AppProtos.Environment);
        int tmp = source.ReadInt32();
        if (tmp == ((int)1)) result = (AppProtos.Environment)1;
        else if (tmp == ((int)2)) result = (AppProtos.Environment)2;
        else if (tmp == ((int)3)) result = (AppProtos.Environment)3;
        else source.ThrowEnumException(typeof(AppProtos.Environment), tmp);
        return result;
    }
    /// <summary>
    /// Writes an Error, whose only known member is message in field 1, followed by its extension
    /// data.
    /// </summary>
    private static void WriteError(AppProtos.Error obj, ProtoWriter dest)
    {
        if ((obj.GetType() != typeof(AppProtos.Error)))
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Error), obj.GetType());
        AppProtos.Error.ErrorMessage tmp = obj.message;
        // As with Currency.type, a message of 1 is not written. An Error holding 1 with no
        // extension data therefore adds no bytes to its sub-message.
        if (tmp != ((AppProtos.Error.ErrorMessage)1))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            AppProtos.Error.ErrorMessage tmp0 = tmp;
            // Valid numbers run from 1 to 20. For example, 21 matches no branch and reaches
            // ThrowEnumException.
            if (tmp0 == ((AppProtos.Error.ErrorMessage)1)) ProtoWriter.WriteInt32((int)1,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)2)) ProtoWriter.WriteInt32((int)2,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)3)) ProtoWriter.WriteInt32((int)3,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)4)) ProtoWriter.WriteInt32((int)4,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)5)) ProtoWriter.WriteInt32((int)5,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)6)) ProtoWriter.WriteInt32((int)6,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)7)) ProtoWriter.WriteInt32((int)7,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)8)) ProtoWriter.WriteInt32((int)8,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)9)) ProtoWriter.WriteInt32((int)9,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)10)) ProtoWriter.WriteInt32((int)10,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)11)) ProtoWriter.WriteInt32((int)11,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)12)) ProtoWriter.WriteInt32((int)12,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)13)) ProtoWriter.WriteInt32((int)13,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)14)) ProtoWriter.WriteInt32((int)14,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)15)) ProtoWriter.WriteInt32((int)15,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)16)) ProtoWriter.WriteInt32((int)16,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)17)) ProtoWriter.WriteInt32((int)17,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)18)) ProtoWriter.WriteInt32((int)18,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)19)) ProtoWriter.WriteInt32((int)19,dest);
            else if (tmp0 == ((AppProtos.Error.ErrorMessage)20)) ProtoWriter.WriteInt32((int)20,dest);
            else ProtoWriter.ThrowEnumException(dest, tmp0);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an Error. It updates obj in place when one is supplied and creates a new instance when
    /// obj is null.
    /// </summary>
    private static AppProtos.Error ReadError(AppProtos.Error obj, ProtoReader source)
    {
        AppProtos.Error.ErrorMessage newmessage = default(AppProtos.Error.ErrorMessage);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > ((int)0))
        {
            if (fieldNumber == 1)
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Error(), source);
                int tmp1 = source.ReadInt32();
                if (tmp1 == ((int)1)) newmessage = (AppProtos.Error.ErrorMessage)1;
                else if (tmp1 == ((int)2)) newmessage = (AppProtos.Error.ErrorMessage)2;
                else if (tmp1 == ((int)3)) newmessage = (AppProtos.Error.ErrorMessage)3;
                else if (tmp1 == ((int)4)) newmessage = (AppProtos.Error.ErrorMessage)4;
                else if (tmp1 == ((int)5)) newmessage = (AppProtos.Error.ErrorMessage)5;
                else if (tmp1 == ((int)6)) newmessage = (AppProtos.Error.ErrorMessage)6;
                else if (tmp1 == ((int)7)) newmessage = (AppProtos.Error.ErrorMessage)7;
                else if (tmp1 == ((int)8)) newmessage = (AppProtos.Error.ErrorMessage)8;
                else if (tmp1 == ((int)9)) newmessage = (AppProtos.Error.ErrorMessage)9;
                else if (tmp1 == ((int)10)) newmessage = (AppProtos.Error.ErrorMessage)10;
                else if (tmp1 == ((int)11)) newmessage = (AppProtos.Error.ErrorMessage)11;
                else if (tmp1 == ((int)12)) newmessage = (AppProtos.Error.ErrorMessage)12;
                else if (tmp1 == ((int)13)) newmessage = (AppProtos.Error.ErrorMessage)13;
                else if (tmp1 == ((int)14)) newmessage = (AppProtos.Error.ErrorMessage)14;
                else if (tmp1 == ((int)15)) newmessage = (AppProtos.Error.ErrorMessage)15;
                else if (tmp1 == ((int)16)) newmessage = (AppProtos.Error.ErrorMessage)16;
                else if (tmp1 == ((int)17)) newmessage = (AppProtos.Error.ErrorMessage)17;
                else if (tmp1 == ((int)18)) newmessage = (AppProtos.Error.ErrorMessage)18;
                else if (tmp1 == ((int)19)) newmessage = (AppProtos.Error.ErrorMessage)19;
                else if (tmp1 == ((int)20)) newmessage = (AppProtos.Error.ErrorMessage)20;
                else source.ThrowEnumException(typeof(AppProtos.Error.ErrorMessage), tmp1);
                // Each field 1 overwrites message, so when the field appears twice the later value
                // wins.
                obj.message = newmessage;
            }
            else
            {
                if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Error(), source);
                // Fields other than 1 are stored on obj as extension data.
                source.AppendExtensionData(obj);
            }
        }
        // An empty Error sub-message still yields a new instance, so the caller's non-null check
        // in ReadDisplayUserResponse always passes for field 2.
        if (obj == null) ProtoReader.NoteObject(obj = new AppProtos.Error(), source);
        return obj;
    }
}

/*
 * Converts the message types AppProtos.UserBaseInfo, UserFeed, VoteAlbumsRequest and
 * VoteAlbumsResponse, plus the UserFeed.FeedType enum, to and from the protobuf wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method emits its fields in ascending
 * field-number order, leaves out nulls, empty strings and default scalars, and finishes by
 * appending whatever extension data the object carries. Each Read method loops over incoming field
 * headers, creates its target object on the first field if none was passed in, merges each value
 * into that object, and keeps unrecognised fields as extension data so a later Write emits them
 * again. Nested PayloadSecurity and Error messages are handed to their own Write/Read methods
 * inside sub-item tokens. GetKeyImpl maps a Type to its key through the knownTypes table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Writes every populated UserBaseInfo field as a tagged protobuf value, fields 1 to 19 in
    /// ascending order. The caller supplies the writer, already positioned at the start of this
    /// message or sub-item. A field holding its default value produces no bytes at all, so an
    /// instance with every field at its default writes nothing beyond any extension data.
    /// </summary>
    private static void WriteUserBaseInfo(AppProtos.UserBaseInfo obj, ProtoWriter writer)
    {
        // Requires the runtime type to be exactly UserBaseInfo. An instance of a derived class is
        // rejected rather than written with only the base fields, because this method knows
        // nothing about a subtype's extra members.
        if (obj.GetType() != typeof(AppProtos.UserBaseInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UserBaseInfo), obj.GetType());
        // Null and "" are both treated as absent and produce no bytes. A reader that never sees
        // field 1 leaves zenmetorId at whatever value its object already held, so an empty string
        // does not survive a round trip as anything distinguishable from a missing one.
        string zenmetorId = obj.zenmetorId;
        if (zenmetorId != null)
        {
            if (zenmetorId != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(zenmetorId, writer);
            }
        }
        string username = obj.username;
        if (username != null)
        {
            if (username != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(username, writer);
            }
        }
        // Only true is written; false is the protobuf default and is omitted. For example, isBoy =
        // true produces the header for field 3 followed by a single varint byte of 1.
        bool isBoy = obj.isBoy;
        if (isBoy)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isBoy, writer);
        }
        // Zero is omitted. Any other value, negative ones included, is written as a varint by
        // WriteInt32. Under standard protobuf encoding a negative Int32 takes ten bytes, so a
        // style of -1 costs far more space than a style of 1.
        int style = obj.style;
        if (style != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(style, writer);
        }
        int fame = obj.fame;
        if (fame != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fame, writer);
        }
        string guildName = obj.guildName;
        if (guildName != null)
        {
            if (guildName != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(guildName, writer);
            }
        }
        string description = obj.description;
        if (description != null)
        {
            if (description != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(description, writer);
            }
        }
        string motto = obj.motto;
        if (motto != null)
        {
            if (motto != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(motto, writer);
            }
        }
        // Status 0 is the default and is skipped. Values 1 and 2 are written as their integers.
        // Any other numeric value reaching the switch, such as (OnlineStatus)5, makes
        // ThrowEnumException raise an error instead of writing an unknown code.
        AppProtos.OnlineStatus status = obj.status;
        if (status != (AppProtos.OnlineStatus)0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            switch (status)
            {
                case (AppProtos.OnlineStatus)0:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case (AppProtos.OnlineStatus)1:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case (AppProtos.OnlineStatus)2:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }
        // Repeated integers are written unpacked, with one field header per element. For example,
        // cribId = [3, 7] becomes header 10, varint 3, header 10, varint 7, in list order. A null
        // list and an empty list both produce nothing.
        List<int> cribId = obj.cribId;
        if (cribId != null)
        {
            foreach (int item in cribId)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        int fans = obj.fans;
        if (fans != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fans, writer);
        }
        int streetCredValue = obj.streetCredValue;
        if (streetCredValue != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(streetCredValue, writer);
        }
        // Each relation list is a repeated string field, numbered 13 to 17. Every element gets its
        // own header, and element order is kept on the wire.
        List<string> relationTypeOne = obj.relationTypeOne;
        if (relationTypeOne != null)
        {
            foreach (string item in relationTypeOne)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        List<string> relationTypeTwo = obj.relationTypeTwo;
        if (relationTypeTwo != null)
        {
            foreach (string item in relationTypeTwo)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        List<string> relationTypeThree = obj.relationTypeThree;
        if (relationTypeThree != null)
        {
            foreach (string item in relationTypeThree)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        List<string> relationTypeFour = obj.relationTypeFour;
        if (relationTypeFour != null)
        {
            foreach (string item in relationTypeFour)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        List<string> relationTypeFive = obj.relationTypeFive;
        if (relationTypeFive != null)
        {
            foreach (string item in relationTypeFive)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        // Uses the same unpacked layout as cribId, under field 18.
        List<int> lockedCribId = obj.lockedCribId;
        if (lockedCribId != null)
        {
            foreach (int item in lockedCribId)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        List<string> blackList = obj.blackList;
        if (blackList != null)
        {
            foreach (string item in blackList)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        // Emits any fields that ReadUserBaseInfo could not match and stored on the object. Unknown
        // data therefore passes through a read-then-write cycle, placed after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads UserBaseInfo fields until the reader reports the end of the current message or
    /// sub-item, then returns the populated object. When obj is passed in non-null, incoming values
    /// overwrite its scalars and strings and are merged into it; fields that never appear keep
    /// their prior values. The return value is never null.
    /// </summary>
    private static AppProtos.UserBaseInfo ReadUserBaseInfo(AppProtos.UserBaseInfo obj, ProtoReader reader)
    {
        int header;
        // ReadFieldHeader returns 0 or less at the end of the message or sub-item, which ends the
        // loop. Any positive value is a field number.
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    {
                        // The object is created only when the first field arrives. Every case and
                        // the fallback path repeat this check because any field number may come
                        // first. NoteObject registers the new instance with the reader before it
                        // is filled.
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // A null result leaves the existing zenmetorId untouched rather than
                        // clearing it.
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.zenmetorId = value;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.username = value;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // Booleans are assigned directly. An explicit false on the wire overwrites
                        // a previous true.
                        bool value = reader.ReadBoolean();
                        obj.isBoy = value;
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        int value = reader.ReadInt32();
                        obj.style = value;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        int value = reader.ReadInt32();
                        obj.fame = value;
                        continue;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.guildName = value;
                        }
                        continue;
                    }
                case 7:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.description = value;
                        }
                        continue;
                    }
                case 8:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.motto = value;
                        }
                        continue;
                    }
                case 9:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // Raw values are mapped one by one, and only 0, 1 and 2 are accepted. For
                        // example, a raw value of 3 goes to ThrowEnumException, so an unknown
                        // status aborts the read instead of being stored as an undefined enum
                        // value.
                        AppProtos.OnlineStatus status = default(AppProtos.OnlineStatus);
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0:
                                status = (AppProtos.OnlineStatus)0;
                                break;
                            case 1:
                                status = (AppProtos.OnlineStatus)1;
                                break;
                            case 2:
                                status = (AppProtos.OnlineStatus)2;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.OnlineStatus), raw);
                                break;
                        }
                        obj.status = status;
                        continue;
                    }
                case 10:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<int> listValue = obj.cribId;
                        if (listValue == null)
                        {
                            listValue = new List<int>();
                        }
                        // Accepts both encodings of a repeated int. If the wire type is not
                        // length-delimited, the elements are separate varints, each with its own
                        // header. Otherwise a single length-delimited block holds packed varints.
                        if (reader.WireType != WireType.String)
                        {
                            // The first value is already positioned for reading, hence the
                            // do-while. TryReadFieldHeader consumes the next header only when it
                            // carries the same field number. A run such as 10,10,10,11 therefore
                            // collects three ints and leaves field 11 for the outer loop.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // StartSubItem reads the block length and limits the reader to it.
                            // HasSubValue keeps returning true until those bytes are used up. For
                            // example, a block of length 2 holding varints 3 and 7 yields two
                            // elements. EndSubItem then restores the outer message boundary.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                listValue.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                case 11:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        int value = reader.ReadInt32();
                        obj.fans = value;
                        continue;
                    }
                case 12:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        int value = reader.ReadInt32();
                        obj.streetCredValue = value;
                        continue;
                    }
                case 13:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // Strings are always length-delimited one element at a time, so there is
                        // no packed branch. Consecutive field-13 entries are gathered by the same
                        // look-ahead loop used for unpacked ints.
                        List<string> listValue = obj.relationTypeOne;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 14:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.relationTypeTwo;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 15:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.relationTypeThree;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 16:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.relationTypeFour;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 17:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.relationTypeFive;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 18:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<int> listValue = obj.lockedCribId;
                        if (listValue == null)
                        {
                            listValue = new List<int>();
                        }
                        // Same dual packed/unpacked handling as field 10, applied to lockedCribId.
                        if (reader.WireType != WireType.String)
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                listValue.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        continue;
                    }
                case 19:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.blackList;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
            }
            // Reached only when the field number matched no case, because every handled case ends
            // with continue. A field such as 20 is stored as extension data rather than discarded,
            // and WriteUserBaseInfo re-emits it.
            if (obj == null)
            {
                AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        // Input with no fields, such as an empty sub-message, still produces a fresh instance.
        // Callers therefore get a non-null object even from zero bytes.
        if (obj == null)
        {
            AppProtos.UserBaseInfo newObj = new AppProtos.UserBaseInfo();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a UserFeed's six known fields, then its extension data. Omission rules match
    /// WriteUserBaseInfo: null or "" strings, a zero timestamp and the default feed type are left
    /// out.
    /// </summary>
    private static void WriteUserFeed(AppProtos.UserFeed obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AppProtos.UserFeed)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UserFeed), obj.GetType());
        string id = obj.id;
        if (id != null)
        {
            if (id != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(id, writer);
            }
        }
        string zenmetorId = obj.zenmetorId;
        if (zenmetorId != null)
        {
            if (zenmetorId != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(zenmetorId, writer);
            }
        }
        string username = obj.username;
        if (username != null)
        {
            if (username != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(username, writer);
            }
        }
        AppProtos.UserFeed.FeedType type = obj.type;
        // For this enum the skipped default is 1, not 0. Type 1 writes nothing, so a reader that
        // sees no field 4 keeps whatever value its object started with. Type 2 writes header 4
        // then varint 2. Any other value, including 0, throws.
        if (type != (AppProtos.UserFeed.FeedType)1)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (type)
            {
                case (AppProtos.UserFeed.FeedType)1:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case (AppProtos.UserFeed.FeedType)2:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, type);
                    break;
            }
        }
        // Each byte array is written as its own length-delimited field 5 entry, so ["ab", "c"]
        // produces two headers with payloads of 2 and 1 bytes.
        List<byte[]> content = obj.content;
        if (content != null)
        {
            foreach (byte[] item in content)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteBytes(item, writer);
            }
        }
        // A value of 0 is omitted. Other values are written as a 64-bit varint, so negative values
        // take ten bytes.
        long dateCreated = obj.dateCreated;
        if (dateCreated != 0L)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(dateCreated, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors WriteUserFeed: reads fields until the end of the message, creates the object on
    /// first use, keeps unknown fields as extension data, and never returns null.
    /// </summary>
    private static AppProtos.UserFeed ReadUserFeed(AppProtos.UserFeed obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.id = value;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.zenmetorId = value;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        string value = reader.ReadString();
                        if (value != null)
                        {
                            obj.username = value;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // Only 1 and 2 are accepted. A raw 0 is rejected by ThrowEnumException
                        // even though 0 is the usual protobuf default, because FeedType's switch
                        // has no case for it.
                        AppProtos.UserFeed.FeedType type = default(AppProtos.UserFeed.FeedType);
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 1:
                                type = (AppProtos.UserFeed.FeedType)1;
                                break;
                            case 2:
                                type = (AppProtos.UserFeed.FeedType)2;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.UserFeed.FeedType), raw);
                                break;
                        }
                        obj.type = type;
                        continue;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<byte[]> listValue = obj.content;
                        if (listValue == null)
                        {
                            listValue = new List<byte[]>();
                        }
                        {
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // AppendBytes with null as its first argument returns a new array
                                // for each element. Consecutive field-5 entries therefore become
                                // separate list items rather than being concatenated.
                                listValue.Add(ProtoReader.AppendBytes(null, reader));
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
                case 6:
                    {
                        if (obj == null)
                        {
                            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // Reads a 64-bit varint, so a timestamp beyond the Int32 range round-trips
                        // intact.
                        long value = reader.ReadInt64();
                        obj.dateCreated = value;
                        continue;
                    }
            }
            if (obj == null)
            {
                AppProtos.UserFeed newObj = new AppProtos.UserFeed();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            AppProtos.UserFeed newObj = new AppProtos.UserFeed();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a FeedType on its own as field 1 of a wrapper message. Unlike the field inside
    /// UserFeed, this always writes the header, even for value 1, and throws for any value other
    /// than 1 or 2.
    /// </summary>
    private static void WriteFeedType(AppProtos.UserFeed.FeedType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case (AppProtos.UserFeed.FeedType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (AppProtos.UserFeed.FeedType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Reads a bare FeedType varint and assumes the field header has already been consumed. The
    /// incoming value argument is ignored; the result comes only from the wire.
    /// </summary>
    private static AppProtos.UserFeed.FeedType ReadFeedType(AppProtos.UserFeed.FeedType value, ProtoReader reader)
    {
        AppProtos.UserFeed.FeedType result;
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 1:
                result = (AppProtos.UserFeed.FeedType)1;
                break;
            case 2:
                result = (AppProtos.UserFeed.FeedType)2;
                break;
            default:
                reader.ThrowEnumException(typeof(AppProtos.UserFeed.FeedType), raw);
                // ThrowEnumException is expected to throw. This return keeps every path of the
                // method returning a value, as C# requires.
                return default(AppProtos.UserFeed.FeedType);
        }
        return result;
    }
    /// <summary>
    /// Writes the optional PayloadSecurity sub-message as field 1 and each album id as a separate
    /// field 2 string, then appends extension data.
    /// </summary>
    private static void WriteVoteAlbumsRequest(AppProtos.VoteAlbumsRequest obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AppProtos.VoteAlbumsRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.VoteAlbumsRequest), obj.GetType());
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        if (payloadSecurity != null)
        {
            // A nested message is length-delimited. StartSubItem begins the nested payload,
            // WritePayloadSecurity fills it, and EndSubItem completes the length prefix. The start
            // and end calls must pair up around the inner write or the outer message's framing
            // breaks.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Album ids are written in list order, one header each. A null or empty list writes
        // nothing.
        List<string> albumIds = obj.albumIds;
        if (albumIds != null)
        {
            foreach (string item in albumIds)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a VoteAlbumsRequest field by field. It merges a nested PayloadSecurity and collects
    /// album ids, and it returns a non-null object even for empty input.
    /// </summary>
    private static AppProtos.VoteAlbumsRequest ReadVoteAlbumsRequest(AppProtos.VoteAlbumsRequest obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AppProtos.VoteAlbumsRequest newObj = new AppProtos.VoteAlbumsRequest();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // The existing payloadSecurity, if any, is passed into ReadPayloadSecurity
                        // so its fields merge with the incoming ones. If field 1 appears twice,
                        // the second occurrence updates the same object rather than replacing it.
                        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
                        // The reader is bounded to the sub-message's bytes between StartSubItem
                        // and EndSubItem. This stops ReadPayloadSecurity from consuming the outer
                        // message's fields.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        payloadSecurity = ReadPayloadSecurity(payloadSecurity, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // A null result leaves any existing payloadSecurity in place.
                        if (payloadSecurity != null)
                        {
                            obj.payloadSecurity = payloadSecurity;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AppProtos.VoteAlbumsRequest newObj = new AppProtos.VoteAlbumsRequest();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        List<string> listValue = obj.albumIds;
                        if (listValue == null)
                        {
                            listValue = new List<string>();
                        }
                        {
                            // Same look-ahead loop as the other repeated string fields:
                            // consecutive field-2 headers are read as one run.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                listValue.Add(reader.ReadString());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        continue;
                    }
            }
            if (obj == null)
            {
                AppProtos.VoteAlbumsRequest newObj = new AppProtos.VoteAlbumsRequest();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            AppProtos.VoteAlbumsRequest newObj = new AppProtos.VoteAlbumsRequest();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes two optional nested messages, PayloadSecurity as field 1 and Error as field 2, each
    /// framed as a sub-item, followed by extension data. A response with both null writes only
    /// extension data.
    /// </summary>
    private static void WriteVoteAlbumsResponse(AppProtos.VoteAlbumsResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AppProtos.VoteAlbumsResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.VoteAlbumsResponse), obj.GetType());
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        if (payloadSecurity != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Error is framed the same way as payloadSecurity: header with a length-delimited wire
        // type, then a sub-item wrapped around WriteError.
        AppProtos.Error error = obj.error;
        if (error != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads a VoteAlbumsResponse, merging each nested message into any instance already on obj. It
    /// keeps unknown fields as extension data and never returns null.
    /// </summary>
    private static AppProtos.VoteAlbumsResponse ReadVoteAlbumsResponse(AppProtos.VoteAlbumsResponse obj, ProtoReader reader)
    {
        int header;
        while ((header = reader.ReadFieldHeader()) > 0)
        {
            switch (header)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            AppProtos.VoteAlbumsResponse newObj = new AppProtos.VoteAlbumsResponse();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        payloadSecurity = ReadPayloadSecurity(payloadSecurity, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (payloadSecurity != null)
                        {
                            obj.payloadSecurity = payloadSecurity;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            AppProtos.VoteAlbumsResponse newObj = new AppProtos.VoteAlbumsResponse();
                            ProtoReader.NoteObject(newObj, reader);
                            obj = newObj;
                        }
                        // The current error is passed to ReadError so repeated field-2 occurrences
                        // merge into one Error object. It is assigned back only when ReadError
                        // returns non-null.
                        AppProtos.Error error = obj.error;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        error = ReadError(error, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (error != null)
                        {
                            obj.error = error;
                        }
                        continue;
                    }
            }
            if (obj == null)
            {
                AppProtos.VoteAlbumsResponse newObj = new AppProtos.VoteAlbumsResponse();
                ProtoReader.NoteObject(newObj, reader);
                obj = newObj;
            }
            reader.AppendExtensionData((IExtensible)obj);
        }
        if (obj == null)
        {
            AppProtos.VoteAlbumsResponse newObj = new AppProtos.VoteAlbumsResponse();
            ProtoReader.NoteObject(newObj, reader);
            obj = newObj;
        }
        return obj;
    }
    /// <summary>
    /// Returns the key stored for the given type in knownTypes, or -1 when the type has no entry.
    /// This lookup does not walk base types, so only exact types that have entries are found.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        int result;
        if (knownTypes.TryGetValue(type, out result)) return result;
        return -1;
    }
}

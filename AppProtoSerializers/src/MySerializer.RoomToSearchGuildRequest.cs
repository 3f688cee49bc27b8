/*
 * Encodes and decodes several message types to and from the protobuf wire format, as private
 * static members of a protobuf-net TypeModel subclass built on ProtoWriter and ProtoReader. Each
 * Write method emits the object's fields in ascending field-number order and skips values equal to
 * their default. It nests sub-messages with StartSubItem/EndSubItem and finishes with any unknown
 * fields kept on the object. Each Read method loops over field headers until the current message
 * ends, creates its target object when the first field arrives and registers it with the reader,
 * and stores unknown field numbers as extension data. The methods call one another for nested
 * types: the request and response codecs use the PayloadSecurity, Error, Room and Album codecs,
 * and the room codecs use WriteCribItem/ReadCribItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a Room as fields 1 to 7 into dest. Callers that nest a Room wrap this call in
    /// StartSubItem/EndSubItem, as the request and response writers below do, so this method writes
    /// only the message body and never its length.
    /// </summary>
    private static void WriteRoom(global::AppProtos.Room obj, ProtoBuf.ProtoWriter dest)
    {
        // The runtime type must be exactly Room. The field layout below covers only Room's own
        // members, so a derived instance makes ThrowUnexpectedSubtype throw before any byte is
        // written.
        if(((object)obj).GetType() != typeof(AppProtos.Room)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Room), ((object)obj).GetType());
        string tmpName;
        tmpName = obj.id;
        // Null and empty strings are both skipped, so on the wire they are the same absent field
        // and a reader leaves id untouched. A non-empty id emits header byte 0x0A ((1 << 3) | 2,
        // length-delimited), then the byte length, then the UTF-8 bytes.
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        // playerId and roomId follow the same null-or-empty skip, as fields 2 and 3.
        tmpName = obj.playerId;
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        tmpName = obj.roomId;
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        long tmpInt64;
        tmpInt64 = obj.dateCreated;
        // Zero is the omitted value. A dateCreated of 1 emits header 0x20 ((4 << 3) | 0, varint),
        // then the byte 0x01. A negative value takes ten varint bytes because WriteInt64 uses
        // plain two's-complement varints, not zigzag encoding.
        if (tmpInt64 != 0 )
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, dest);
        }
        tmpInt64 = obj.dateLastUpdated;
        // dateLastUpdated follows the same zero-skipping rule under field 5 (header 0x28).
        if (tmpInt64 != 0 )
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(tmpInt64, dest);
        }
        tmpName = obj.name;
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        List<global::AppProtos.CribItem> tmpList;
        tmpList = obj.cribItems;
        // A null list and an empty list both write nothing, so a reader cannot tell them apart.
        if(tmpList != null)
        {
            List<global::AppProtos.CribItem>.Enumerator en = tmpList.GetEnumerator();
            // Each element gets its own field-7 header (0x3A, (7 << 3) | 2) and its own length
            // prefix, so the list is written as repeated, unpacked entries in list order.
            // StartSubItem opens the length-delimited frame, WriteCribItem writes the element
            // body, and EndSubItem completes the frame's length.
            while(en.MoveNext())
            {
                global::AppProtos.CribItem tmpItem;
                tmpItem = en.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpItem, dest);
                WriteCribItem(tmpItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
            }
        }
        // Unknown fields that ReadRoom's default case captured are written back here, after the
        // known fields, so a round trip through Room keeps data this layout does not model. The
        // cast throws if Room does not implement IExtensible.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Decodes Room fields from source until ReadFieldHeader returns 0 at the end of the current
    /// message or sub-item. Passing an existing obj merges into it: fields present in the stream
    /// overwrite scalars, and absent fields keep their current values. Passing null makes the
    /// method create the Room itself.
    /// </summary>
    private static global::AppProtos.Room ReadRoom(global::AppProtos.Room obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // Field order in the stream does not matter. A field that appears twice is applied twice,
        // so for scalar fields the last occurrence wins.
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    // The object is created only when a field arrives, and NoteObject registers it
                    // with the reader before any of its members are filled. The same block repeats
                    // in every case because any field may be the first one read.
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    // Only a non-null result is stored. An empty string read from the stream is
                    // non-null, so it does replace an earlier id.
                    if (tmp != 
                        null)
                        obj.id = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    if (tmp != 
                        null)
                        obj.playerId = tmp;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    if (tmp != 
                        null)
                        obj.roomId = tmp;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    long tmp;
                    // The varint is decoded as a signed 64-bit value and assigned unconditionally.
                    // An explicit zero in the stream therefore resets dateCreated, even though
                    // WriteRoom never emits zero.
                    tmp = source.ReadInt64();
                    obj.dateCreated = tmp;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    long tmp;
                    tmp = source.ReadInt64();
                    obj.dateLastUpdated = tmp;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    if (tmp != 
                        null)
                        obj.name = tmp;
                    continue;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    List<global::AppProtos.CribItem> tmpList;
                    // The reader already sits on the first field-7 header, so the do-while below
                    // reads at least one element. When obj.cribItems already holds a list, new
                    // items are appended after its existing entries.
                    tmpList = obj.cribItems;
                    if(tmpList == null)
                        tmpList = new List<global::AppProtos.CribItem>();
                    int fieldNumberTmp;
                    // The field number is saved so that TryReadFieldHeader below consumes a
                    // following header only when it is field 7 again. Any other header stays
                    // unread and goes back to the outer loop.
                    fieldNumberTmp = source.FieldNumber;
                    do
                    {
                        List<global::AppProtos.CribItem> tmpList_ok;
                        tmpList_ok = tmpList;
                        {
                            ProtoBuf.SubItemToken tmpToken;
                            // StartSubItem reads the length prefix and limits the reader to the
                            // element's bytes, so ReadCribItem's own header loop stops at the
                            // element's end. EndSubItem then restores the bounds of the enclosing
                            // Room.
                            tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::AppProtos.CribItem tmpItem;
                            // Null is passed so that every element is a fresh CribItem rather than
                            // a merge into an earlier one.
                            tmpItem = ReadCribItem(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                            tmpList_ok.Add(tmpItem);
                        }
                    } while(source.TryReadFieldHeader(fieldNumberTmp));
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.Room tmpObj;
                        tmpObj = new global::AppProtos.Room();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    // Unrecognized field numbers are kept as raw extension data on obj. WriteRoom
                    // re-emits them through AppendExtensionData, so they survive a read-then-write
                    // cycle.
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // A message with no fields at all still produces a registered Room, so this method never
        // returns null.
        if (obj == null)
        {
            AppProtos.Room tmpObj;
            tmpObj = new global::AppProtos.Room();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Serializes a RoomCribItem with a smaller layout than Room: roomId as field 1, playerId as
    /// field 2 and CribItem entries as repeated field 3. It uses the same exact-type check, the
    /// same empty-string skip and the same per-element framing.
    /// </summary>
    private static void WriteRoomCribItem(global::AppProtos.RoomCribItem obj, ProtoBuf.ProtoWriter dest)
    {
        // As in WriteRoom, a subclass instance throws here rather than being written with a
        // partial layout.
        if(((object)obj).GetType() != typeof(AppProtos.RoomCribItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.RoomCribItem), ((object)obj).GetType());
        string tmpName;
        tmpName = obj.roomId;
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        tmpName = obj.playerId;
        if (tmpName != null && tmpName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        List<global::AppProtos.CribItem> tmpList;
        tmpList = obj.cribItems;
        if(tmpList != null)
        {
            List<global::AppProtos.CribItem>.Enumerator en = tmpList.GetEnumerator();
            while(en.MoveNext())
            {
                global::AppProtos.CribItem tmpItem;
                tmpItem = en.Current;
                // Field 3 with wire type String gives header byte 0x1A ((3 << 3) | 2) before each
                // element's length prefix. An empty cribItems list contributes no bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpItem, dest);
                WriteCribItem(tmpItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
            }
        }
        // Retained unknown fields go last, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads the layout that WriteRoomCribItem produces. Like ReadRoom, it merges into a passed
    /// object or creates one when the first field arrives, and it stores unrecognized fields as
    /// extension data.
    /// </summary>
    private static global::AppProtos.RoomCribItem ReadRoomCribItem(global::AppProtos.RoomCribItem obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        AppProtos.RoomCribItem tmpObj;
                        tmpObj = new global::AppProtos.RoomCribItem();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    // Only a non-null result is stored, so an absent field 1 leaves roomId as it
                    // was.
                    if (tmp != null)
                        obj.roomId = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.RoomCribItem tmpObj;
                        tmpObj = new global::AppProtos.RoomCribItem();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    if (tmp != 
                        null)
                        obj.playerId = tmp;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        AppProtos.RoomCribItem tmpObj;
                        tmpObj = new global::AppProtos.RoomCribItem();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    List<global::AppProtos.CribItem> tmpList;
                    tmpList = obj.cribItems;
                    if(tmpList == null)
                        tmpList = new List<global::AppProtos.CribItem>();
                    int fieldNumberTmp;
                    // Consecutive field-3 entries are consumed in one pass. The first non-matching
                    // header ends the run without being consumed.
                    fieldNumberTmp = source.FieldNumber;
                    do
                    {
                        List<global::AppProtos.CribItem> tmpList_ok;
                        tmpList_ok = tmpList;
                        {
                            ProtoBuf.SubItemToken tmpToken;
                            tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::AppProtos.CribItem tmpItem;
                            // Each element is decoded into a new CribItem and then added, so
                            // earlier items are never changed by later ones.
                            tmpItem = ReadCribItem(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                            tmpList_ok.Add(tmpItem);
                        }
                    } while(source.TryReadFieldHeader(fieldNumberTmp));
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.RoomCribItem tmpObj;
                        tmpObj = new global::AppProtos.RoomCribItem();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // An empty message still yields a registered RoomCribItem rather than null.
        if (obj == null)
        {
            AppProtos.RoomCribItem tmpObj;
            tmpObj = new global::AppProtos.RoomCribItem();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes an optional PayloadSecurity sub-message as field 1 and every Room in rooms as
    /// repeated field 2. The element bodies are written by WritePayloadSecurity and WriteRoom.
    /// </summary>
    private static void WriteSaveCribItemRequest(global::AppProtos.SaveCribItemRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(AppProtos.SaveCribItemRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.SaveCribItemRequest), ((object)obj).GetType());
        global::AppProtos.PayloadSecurity tmpName;
        tmpName = obj.payloadSecurity;
        // A null payloadSecurity is omitted entirely. A non-null one is always framed, so even a
        // body of no bytes yields a field-1 header with length 0.
        if(tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName, dest);
            WritePayloadSecurity(tmpName, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        List<global::AppProtos.Room> tmpList;
        tmpList = obj.rooms;
        if(tmpList != null)
        {
            List<global::AppProtos.Room>.Enumerator en = tmpList.GetEnumerator();
            while(en.MoveNext())
            {
                global::AppProtos.Room tmpItem;
                tmpItem = en.Current;
                // Rooms are nested two levels deep here: each Room body in turn holds its own
                // length-prefixed CribItem entries written by WriteRoom.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpItem, dest);
                WriteRoom(tmpItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
            }
        }
        // Unknown fields kept from an earlier read are appended after field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a SaveCribItemRequest: field 1 merges into payloadSecurity, field 2 adds Room entries,
    /// and any other field number becomes extension data.
    /// </summary>
    private static global::AppProtos.SaveCribItemRequest ReadSaveCribItemRequest(global::AppProtos.SaveCribItemRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemRequest tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    global::AppProtos.PayloadSecurity tmp;
                    global::AppProtos.PayloadSecurity old;
                    // The current payloadSecurity is handed to ReadPayloadSecurity, so a second
                    // field-1 occurrence merges into the first instead of replacing it. This
                    // follows protobuf's rule for a singular sub-message that appears more than
                    // once.
                    old = obj.payloadSecurity;
                    {
                        ProtoBuf.SubItemToken tmpToken;
                        tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = ReadPayloadSecurity(old, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                    }
                    // The result is assigned only when the reader returned an object. The (object)
                    // cast makes this a reference comparison that an overloaded == on the type
                    // cannot change.
                    if ((object)tmp != null)
                        obj.payloadSecurity = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemRequest tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    List<global::AppProtos.Room> tmpList;
                    tmpList = obj.rooms;
                    if(tmpList == null)
                        tmpList = new List<global::AppProtos.Room>();
                    int fieldNumberTmp;
                    fieldNumberTmp = source.FieldNumber;
                    do
                    {
                        List<global::AppProtos.Room> tmpList_ok;
                        tmpList_ok = tmpList;
                        {
                            ProtoBuf.SubItemToken tmpToken;
                            tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::AppProtos.Room tmpItem;
                            // ReadRoom is called with null, so each element is a new Room that
                            // ReadRoom registers with the reader.
                            tmpItem = ReadRoom(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                            tmpList_ok.Add(tmpItem);
                        }
                    } while(source.TryReadFieldHeader(fieldNumberTmp));
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemRequest tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // Guarantees a non-null result even when the request carried no fields.
        if (obj == null)
        {
            AppProtos.SaveCribItemRequest tmpObj;
            tmpObj = new global::AppProtos.SaveCribItemRequest();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a response made of an optional PayloadSecurity (field 1), an optional Error (field 2)
    /// and repeated Room entries (field 3). The numbers must match ReadSaveCribItemResponse, but
    /// the order matters only for neatness, because the reader accepts fields in any order.
    /// </summary>
    private static void WriteSaveCribItemResponse(global::AppProtos.SaveCribItemResponse obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(AppProtos.SaveCribItemResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.SaveCribItemResponse), ((object)obj).GetType());
        global::AppProtos.PayloadSecurity tmpName;
        tmpName = obj.payloadSecurity;
        if(tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName, dest);
            WritePayloadSecurity(tmpName, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        global::AppProtos.Error tmpName0;
        tmpName0 = obj.error;
        // A null error omits field 2. A reader then leaves obj.error unchanged, so a response with
        // no error decodes with whatever error value the target object already had.
        if(tmpName0 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName0, dest);
            WriteError(tmpName0, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        List<global::AppProtos.Room> tmpList;
        tmpList = obj.rooms;
        if(tmpList != null)
        {
            List<global::AppProtos.Room>.Enumerator en = tmpList.GetEnumerator();
            while(en.MoveNext())
            {
                global::AppProtos.Room tmpItem;
                tmpItem = en.Current;
                // Rooms here use field 3, not field 2 as in the request, so the two messages
                // cannot be decoded with each other's reader without the rooms landing in the
                // wrong slot.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpItem, dest);
                WriteRoom(tmpItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a SaveCribItemResponse, merging singular sub-messages into existing instances and
    /// adding Room entries for field 3.
    /// </summary>
    private static global::AppProtos.SaveCribItemResponse ReadSaveCribItemResponse(global::AppProtos.SaveCribItemResponse obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemResponse tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    global::AppProtos.PayloadSecurity tmp;
                    global::AppProtos.PayloadSecurity old;
                    old = obj.payloadSecurity;
                    {
                        ProtoBuf.SubItemToken tmpToken;
                        tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = ReadPayloadSecurity(old, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                    }
                    if ((object)tmp != null)
                        obj.payloadSecurity = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemResponse tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    global::AppProtos.Error tmp0;
                    global::AppProtos.Error old0;
                    // As with payloadSecurity, the existing Error is passed in, so repeated
                    // field-2 entries merge into one object.
                    old0 = obj.error;
                    {
                        ProtoBuf.SubItemToken tmpToken;
                        tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp0 = ReadError(old0, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                    }
                    // A null return from ReadError leaves the previous error in place.
                    if ((object)tmp0 != null)
                        obj.error = tmp0;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemResponse tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    List<global::AppProtos.Room> tmpList;
                    tmpList = obj.rooms;
                    if(tmpList == null)
                        tmpList = new List<global::AppProtos.Room>();
                    int fieldNumberTmp;
                    fieldNumberTmp = source.FieldNumber;
                    do
                    {
                        List<global::AppProtos.Room> tmpList_ok;
                        tmpList_ok = tmpList;
                        {
                            ProtoBuf.SubItemToken tmpToken;
                            tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::AppProtos.Room tmpItem;
                            // Every Room entry is decoded fresh and added in stream order, so the
                            // decoded list keeps the sender's ordering.
                            tmpItem = ReadRoom(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                            tmpList_ok.Add(tmpItem);
                        }
                    } while(source.TryReadFieldHeader(fieldNumberTmp));
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.SaveCribItemResponse tmpObj;
                        tmpObj = new global::AppProtos.SaveCribItemResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            AppProtos.SaveCribItemResponse tmpObj;
            tmpObj = new global::AppProtos.SaveCribItemResponse();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes search criteria: optional PayloadSecurity (field 1), searchWords (field 2), two enum
    /// fields (3 and 4), index (5) and pageSize (6). Each field is omitted when it holds its
    /// omitted value.
    /// </summary>
    private static void WriteSearchAlbumsRequest(global::AppProtos.SearchAlbumsRequest obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(AppProtos.SearchAlbumsRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.SearchAlbumsRequest), ((object)obj).GetType());
        global::AppProtos.PayloadSecurity tmpName;
        tmpName = obj.payloadSecurity;
        if(tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName, dest);
            WritePayloadSecurity(tmpName, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        string tmpName0;
        tmpName0 = obj.searchWords;
        // Null and empty search words are both omitted, so they decode the same way.
        if (tmpName0 != null && tmpName0 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName0, dest);
        }
        global::AppProtos.SearchType tmpName1;
        tmpName1 = obj.seachType;
        // An enum field is skipped when it equals default(SearchType), the value 0, so only the
        // values 1 and 2 reach the wire. Example: seachType cast from 2 writes header 0x18 ((3 <<
        // 3) | 0), then 0x02. A value outside 0 to 2, such as a cast from 5, makes
        // ThrowEnumException throw instead of writing an undefined number.
        if (tmpName1 != (global::AppProtos.SearchType)default(global::AppProtos.SearchType))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            switch(tmpName1)
            {
                case (global::AppProtos.SearchType)0:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case (global::AppProtos.SearchType)1:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case (global::AppProtos.SearchType)2:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpName1);
                    break;
                }
            }
        }
        global::AppProtos.SortType tmpName2;
        tmpName2 = obj.sortType;
        // sortType uses the same rules under field 4 (header 0x20): 0 is skipped, 1 and 2 are
        // written, and anything else throws.
        if (tmpName2 != (global::AppProtos.SortType)default(global::AppProtos.SortType))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            switch(tmpName2)
            {
                case (global::AppProtos.SortType)0:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
                case (global::AppProtos.SortType)1:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
                case (global::AppProtos.SortType)2:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
                default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpName2);
                    break;
                }
            }
        }
        int tmpInt32;
        tmpInt32 = obj.index;
        // index is written only when non-zero. A negative index takes ten varint bytes because
        // WriteInt32 sign-extends negatives to 64 bits.
        if (tmpInt32 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmpInt32, dest);
        }
        tmpInt32 = obj.pageSize;
        // pageSize uses 10 rather than 0 as its omitted value. A pageSize of 10 writes nothing; 0
        // writes header 0x30 followed by 0x00; 25 writes 0x30 then 0x19. A reader that finds no
        // field 6 keeps whatever pageSize the object already holds.
        if (tmpInt32 != 10)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmpInt32, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a SearchAlbumsRequest, converting the two enum fields back from their numeric values
    /// and rejecting numbers outside each enum's known range.
    /// </summary>
    private static global::AppProtos.SearchAlbumsRequest ReadSearchAlbumsRequest(global::AppProtos.SearchAlbumsRequest obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    global::AppProtos.PayloadSecurity tmp;
                    global::AppProtos.PayloadSecurity old;
                    old = obj.payloadSecurity;
                    {
                        ProtoBuf.SubItemToken tmpToken;
                        tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = ReadPayloadSecurity(old, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                    }
                    // The merged PayloadSecurity is stored only when ReadPayloadSecurity returns
                    // an object.
                    if ((object)tmp != null)
                        obj.payloadSecurity = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    string tmp;
                    tmp = source.ReadString();
                    if (tmp != 
                        null)
                        obj.searchWords = tmp;
                    continue;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    int tmpInt32;
                    // The raw varint is mapped back through the same three known values. Any other
                    // number throws through ThrowEnumException, and the default assignment after
                    // that call only satisfies C#'s definite-assignment rule for tmp.
                    tmpInt32 = source.ReadInt32();
                    global::AppProtos.SearchType tmp;
                    switch(tmpInt32)
                    {
                        case 0:
                        {
                            tmp = (global::AppProtos.SearchType)0;
                            break;
                        }
                        case 1:
                        {
                            tmp = (global::AppProtos.SearchType)1;
                            break;
                        }
                        case 2:
                        {
                            tmp = (global::AppProtos.SearchType)2;
                            break;
                        }
                        default:
                        {
                            source.ThrowEnumException(typeof(AppProtos.SearchType), tmpInt32);
                            tmp = default(global::AppProtos.SearchType);
                            break;
                        }
                    }
                    // Unlike the writer, this path accepts an explicit 0 from the stream and
                    // stores it.
                    obj.seachType = tmp;
                    continue;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    int tmpInt32;
                    // A sortType outside 0 to 2 fails the whole read instead of being kept as an
                    // unknown number.
                    tmpInt32 = source.ReadInt32();
                    global::AppProtos.SortType tmp;
                    switch(tmpInt32)
                    {
                        case 0:
                        {
                            tmp = (global::AppProtos.SortType)0;
                            break;
                        }
                        case 1:
                        {
                            tmp = (global::AppProtos.SortType)1;
                            break;
                        }
                        case 2:
                        {
                            tmp = (global::AppProtos.SortType)2;
                            break;
                        }
                        default:
                        {
                            source.ThrowEnumException(typeof(AppProtos.SortType), tmpInt32);
                            tmp = default(global::AppProtos.SortType);
                            break;
                        }
                    }
                    obj.sortType = tmp;
                    continue;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    int tmp;
                    // Decoded as a signed 32-bit varint, so the ten-byte encoding of a negative
                    // index reads back as the same negative number.
                    tmp = source.ReadInt32();
                    obj.index = tmp;
                    continue;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    int tmp;
                    // Assigned as read, so an explicit 0 overwrites the current value. Only an
                    // absent field 6 leaves pageSize untouched, which is how the writer encodes
                    // 10.
                    tmp = source.ReadInt32();
                    obj.pageSize = tmp;
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsRequest tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    // Unknown fields such as a field 7 are kept on the request rather than
                    // rejected.
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            AppProtos.SearchAlbumsRequest tmpObj;
            tmpObj = new global::AppProtos.SearchAlbumsRequest();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes an optional PayloadSecurity as field 1 and each Album in albums as a length-delimited
    /// field-2 entry, with each album body written by WriteAlbum.
    /// </summary>
    private static void WriteSearchAlbumsResponse(global::AppProtos.SearchAlbumsResponse obj, ProtoBuf.ProtoWriter dest)
    {
        if(((object)obj).GetType() != typeof(AppProtos.SearchAlbumsResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.SearchAlbumsResponse), ((object)obj).GetType());
        global::AppProtos.PayloadSecurity tmpName;
        tmpName = obj.payloadSecurity;
        if(tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName, dest);
            WritePayloadSecurity(tmpName, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        List<global::AppProtos.Album> tmpList;
        tmpList = obj.albums;
        if(tmpList != null)
        {
            List<global::AppProtos.Album>.Enumerator en = tmpList.GetEnumerator();
            while(en.MoveNext())
            {
                global::AppProtos.Album tmpItem;
                tmpItem = en.Current;
                // Header byte 0x12 ((2 << 3) | 2) comes before every album, so a list of n albums
                // produces n separate field-2 entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpItem, dest);
                WriteAlbum(tmpItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a SearchAlbumsResponse: field 1 merges into payloadSecurity, field 2 appends Album
    /// entries, and any other field becomes extension data.
    /// </summary>
    private static global::AppProtos.SearchAlbumsResponse ReadSearchAlbumsResponse(global::AppProtos.SearchAlbumsResponse obj, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch(fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsResponse tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    global::AppProtos.PayloadSecurity tmp;
                    global::AppProtos.PayloadSecurity old;
                    old = obj.payloadSecurity;
                    {
                        ProtoBuf.SubItemToken tmpToken;
                        tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp = ReadPayloadSecurity(old, source);
                        ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                    }
                    if ((object)tmp != null)
                        obj.payloadSecurity = tmp;
                    continue;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsResponse tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    List<global::AppProtos.Album> tmpList;
                    tmpList = obj.albums;
                    if(tmpList == null)
                        tmpList = new List<global::AppProtos.Album>();
                    int fieldNumberTmp;
                    // Saves field 2 so that the do-while consumes only a run of consecutive album
                    // entries.
                    fieldNumberTmp = source.FieldNumber;
                    do
                    {
                        List<global::AppProtos.Album> tmpList_ok;
                        tmpList_ok = tmpList;
                        {
                            ProtoBuf.SubItemToken tmpToken;
                            tmpToken = ProtoBuf.ProtoReader.StartSubItem(source);
                            global::AppProtos.Album tmpItem;
                            // Each album is decoded as a new object inside its own length-limited
                            // sub-item.
                            tmpItem = ReadAlbum(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tmpToken, source);
                            tmpList_ok.Add(tmpItem);
                        }
                    } while(source.TryReadFieldHeader(fieldNumberTmp));
                    continue;
                }
                default:
                {
                    if (obj == null)
                    {
                        AppProtos.SearchAlbumsResponse tmpObj;
                        tmpObj = new global::AppProtos.SearchAlbumsResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
                        obj = tmpObj;
                    }
                    source.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    continue;
                }
            }
        }
        // A response with no fields still returns a registered SearchAlbumsResponse.
        if (obj == null)
        {
            AppProtos.SearchAlbumsResponse tmpObj;
            tmpObj = new global::AppProtos.SearchAlbumsResponse();
            ProtoBuf.ProtoReader.NoteObject(tmpObj, source);
            obj = tmpObj;
        }
        return obj;
    }
    /// <summary>
    /// Writes a guild search request: optional PayloadSecurity (field 1), limitCount (field 2,
    /// omitted when 0) and searchKey (field 3, omitted when null or empty), followed by any
    /// retained unknown fields.
    /// </summary>
    private static void WriteSearchGuildRequest(global::AppProtos.SearchGuildRequest obj, ProtoBuf.ProtoWriter dest)
    {
        // As in the other writers, only an exact SearchGuildRequest is accepted and a derived type
        // throws.
        if(((object)obj).GetType() != typeof(AppProtos.SearchGuildRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.SearchGuildRequest), ((object)obj).GetType());
        global::AppProtos.PayloadSecurity tmpName;
        tmpName = obj.payloadSecurity;
        if(tmpName != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken tmpToken = ProtoBuf.ProtoWriter.StartSubItem(tmpName, dest);
            WritePayloadSecurity(tmpName, dest);
            ProtoBuf.ProtoWriter.EndSubItem(tmpToken, dest);
        }
        int tmpInt32;
        tmpInt32 = obj.limitCount;
        // A limitCount of 0 looks the same on the wire as an unset count. A count of 20 writes
        // header 0x10 ((2 << 3) | 0), then 0x14.
        if (tmpInt32 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tmpInt32, dest);
        }
        string tmpName0;
        tmpName0 = obj.searchKey;
        // Null and empty keys are both omitted, so a receiver cannot tell an empty key from a
        // missing one.
        if (tmpName0 != null && tmpName0 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(tmpName0, dest);
        }
        // Extension data goes last, after field 3, as in every writer above.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
}

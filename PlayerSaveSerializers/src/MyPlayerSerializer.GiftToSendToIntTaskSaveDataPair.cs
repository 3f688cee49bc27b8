#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using PlayerSave;
public sealed partial class MyPlayerSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Reads one GiftToSend message into obj, or into a new GiftToSend when obj is null, and
    /// returns it. Field 1 is a string, field 2 a repeated string and field 3 an Int32. Any other
    /// field number is preserved as extension data rather than discarded.
    /// </summary>
    private static global::PlayerSave.GiftToSend ReadGiftToSend(global::PlayerSave.GiftToSend obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields the next field number, or 0 at the end of the message or of the
        // current sub-item, and that 0 is what ends the loop.
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        // The object is created lazily inside every case, so whichever field comes
                        // first triggers construction. NoteObject registers the new instance with
                        // the reader before any of its data is read.
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GiftToSend(), reader);
                        var __x = reader.ReadString();
                        // A null read leaves the field unchanged, while an empty string on the
                        // wire does set the field to empty.
                        if (__x is not null) obj.targetZenmetorId = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GiftToSend(), reader);
                        var arr = obj.customizationKeys;
                        if (arr is null) arr = new global::System.Collections.Generic.List<string>();
                        // Repeated strings arrive with one header per element. The loop keeps
                        // going while the next header has the same field number, so three
                        // consecutive field-2 entries "a", "b", "c" are added in a single pass. A
                        // field-2 entry appearing later, after some other field, re-enters this
                        // case and appends to arr again.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            arr.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 3:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GiftToSend(), reader);
                        var __x = reader.ReadInt32();
                        // Value-type fields are assigned directly, and a repeated occurrence of
                        // field 3 overwrites the earlier one, so the last value wins.
                        obj.stylePoints = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GiftToSend(), reader);
                        // Unknown field numbers are stored on the object instead of being skipped.
                        // This is what lets a later Write call emit them again unchanged.
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // When obj came in null and the message had no fields at all, this still returns a fresh
        // default instance rather than null.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GiftToSend(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GuildApplicant with strings at fields 1 and 2 and an Int64 varint at field 3. obj
    /// must be non-null, because the GetType call below would throw on null.
    /// </summary>
    private static void WriteGuildApplicant(global::PlayerSave.GuildApplicant obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, and a derived instance throws. Members added by a
        // subclass have no field numbers in this method.
        if (obj.GetType() != typeof(global::PlayerSave.GuildApplicant)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.GuildApplicant), obj.GetType());

        {
            var __x = obj.userName;
            // Null and empty strings are both omitted. After a round trip, the reader therefore
            // leaves userName at whatever the target already held; for a new object that is its
            // default value, not necessarily an empty string.
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.zenmetorId;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.addTimeUtc;
            // Zero is treated as the default and produces no bytes. For example, addTimeUtc = 0
            // writes nothing for field 3, while 1 writes the header for field 3 followed by the
            // single varint byte 1.
            if (__x != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__x, writer);
            }
        }
        // Re-emits the unknown fields captured by ReadGuildApplicant's default case, so they
        // survive a read-then-write round trip. It runs after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into userName, field 2 into zenmetorId and field 3 as Int64 into addTimeUtc.
    /// ReadGuildData calls it with a null target, so each applicant in a list comes back as a new
    /// object.
    /// </summary>
    private static global::PlayerSave.GuildApplicant ReadGuildApplicant(global::PlayerSave.GuildApplicant obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildApplicant(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.userName = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildApplicant(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.zenmetorId = __x;
                        break;
                    }
                case 3:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildApplicant(), reader);
                        var __x = reader.ReadInt64();
                        obj.addTimeUtc = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildApplicant(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildApplicant(), reader);
        return obj;
    }

    /// <summary>
    /// Writes GuildData under eleven field numbers. These are strings at 1, 2, 3, 6 and 7,
    /// applicants repeated at 4, Int64 values at 5 and 11, an Int32 list at 8 and Int32 point
    /// totals at 9 and 10.
    /// </summary>
    private static void WriteGuildData(global::PlayerSave.GuildData obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.GuildData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.GuildData), obj.GetType());

        {
            var __x = obj.myGuild;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.guildName;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.guildDesc;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.applicants;
            if (__x is not null)
            {
                // Each applicant gets its own field-4 header and its own length-delimited body. An
                // empty list writes nothing, exactly like a null list.
                foreach (var __item in __x)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-delimited body and returns the token that
                    // EndSubItem needs to close it. The two calls must stay paired around
                    // WriteGuildApplicant for every element.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
                    WriteGuildApplicant(__item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        {
            var __x = obj.gigId;
            if (__x != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__x, writer);
            }
        }
        {
            var __x = obj.gigQuestFilename;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.gigProjectFilename;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        {
            var __x = obj.addToGigProgress;
            if (__x is not null)
            {
                foreach (var __item in __x)
                {
                    // The list is written unpacked, one header and one varint per element.
                    // ReadGuildData accepts both this form and the packed form.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__item, writer);
                }
            }
        }
        {
            var __x = obj.gigPointsWeAdded;
            // For example, gigPointsWeAdded = 0 writes nothing, while 7 writes the header for
            // field 9 and then the varint 7.
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.gigPointsFromOtherPlayers;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.lastJoinedGuildDateCreatedValue;
            if (__x != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__x, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GuildData one field at a time. A scalar field that occurs twice is overwritten, so the
    /// last occurrence wins; repeated fields 4 and 8 append instead.
    /// </summary>
    private static global::PlayerSave.GuildData ReadGuildData(global::PlayerSave.GuildData obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.myGuild = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.guildName = __x;
                        break;
                    }
                case 3:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.guildDesc = __x;
                        break;
                    }
                case 4:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        // Applicants arrive as runs of field 4, each a length-delimited
                        // sub-message. Reading each element with a null target always yields a new
                        // GuildApplicant.
                        var arr = obj.applicants;
                        if (arr is null) arr = new global::System.Collections.Generic.List<global::PlayerSave.GuildApplicant>();
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            // StartSubItem limits the reader to this element's length, which makes
                            // ReadGuildApplicant's loop see 0 at the element's end. EndSubItem
                            // then restores the outer limit, so it must follow every StartSubItem.
                            var tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            arr.Add(ReadGuildApplicant(null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 5:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadInt64();
                        obj.gigId = __x;
                        break;
                    }
                case 6:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.gigQuestFilename = __x;
                        break;
                    }
                case 7:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.gigProjectFilename = __x;
                        break;
                    }
                case 8:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var arr = obj.addToGigProgress;
                        if (arr is null) arr = new global::System.Collections.Generic.List<int>();
                        // Field 8 is accepted in either encoding. Wire type String means a packed
                        // block of varints; any other wire type is read as one unpacked varint per
                        // header.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            var fieldNumber = reader.FieldNumber;
                            do
                            {
                                arr.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        } else
                        {
                            var tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain in the packed block. For
                            // example, a block holding the varints 1, 2 and 300 adds three
                            // elements and then exits.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                arr.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp, reader);
                        }
                        break;
                    }
                case 9:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadInt32();
                        obj.gigPointsWeAdded = __x;
                        break;
                    }
                case 10:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadInt32();
                        obj.gigPointsFromOtherPlayers = __x;
                        break;
                    }
                case 11:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        var __x = reader.ReadInt64();
                        obj.lastJoinedGuildDateCreatedValue = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // Ensures a non-null GuildData is returned even when the message body was empty.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.GuildData(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an Int32 key at field 1 and a nested Customization at field 2. The nested body is
    /// produced by WriteCustomization inside a length-delimited sub-item.
    /// </summary>
    private static void WriteIntCustomizationPair(global::PlayerSave.IntCustomizationPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntCustomizationPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntCustomizationPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            // Unlike the string fields, any non-null Customization is written, even one whose own
            // fields are all defaults.
            if (__x is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__x, writer);
                WriteCustomization(__x, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PlayerSave.IntCustomizationPair ReadIntCustomizationPair(global::PlayerSave.IntCustomizationPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntCustomizationPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntCustomizationPair(), reader);
                        var tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current value is handed to ReadCustomization as its target instead
                        // of null. The returned object is stored only when it is non-null.
                        var __x = ReadCustomization(obj.value, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp, reader);
                        if (__x is not null) obj.value = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntCustomizationPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntCustomizationPair(), reader);
        return obj;
    }

    /// <summary>
    /// Two Int32 fields, each written only when nonzero. For example, key = 5 and value = 0 writes
    /// only field 1, and reading that into a new IntIntPair gives key 5 with value left at its
    /// default.
    /// </summary>
    private static void WriteIntIntPair(global::PlayerSave.IntIntPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntIntPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntIntPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads key from field 1 and value from field 2 as Int32. Unknown fields go to extension data,
    /// and an empty body still yields a new instance.
    /// </summary>
    private static global::PlayerSave.IntIntPair ReadIntIntPair(global::PlayerSave.IntIntPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntIntPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntIntPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.value = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntIntPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntIntPair(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an Int32 key at field 1 and a list of Customization objects at field 2, one header
    /// and one length-delimited body per element.
    /// </summary>
    private static void WriteIntListCustomizationPair(global::PlayerSave.IntListCustomizationPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntListCustomizationPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntListCustomizationPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            if (__x is not null)
            {
                foreach (var __item in __x)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
                    WriteCustomization(__item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PlayerSave.IntListCustomizationPair ReadIntListCustomizationPair(global::PlayerSave.IntListCustomizationPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntListCustomizationPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntListCustomizationPair(), reader);
                        var arr = obj.value;
                        if (arr is null) arr = new global::System.Collections.Generic.List<global::PlayerSave.Customization>();
                        // Consecutive field-2 entries are read in one pass. Each one is read into
                        // a new Customization because ReadCustomization receives a null target.
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            arr.Add(ReadCustomization(null, reader));
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntListCustomizationPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntListCustomizationPair(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an Int32 key at field 1 and an Int64 value at field 2. The value is compared with 0L,
    /// so only a nonzero 64-bit value is written.
    /// </summary>
    private static void WriteIntLongPair(global::PlayerSave.IntLongPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntLongPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntLongPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            if (__x != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(__x, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 with ReadInt32 and field 2 with ReadInt64, matching the widths
    /// WriteIntLongPair uses.
    /// </summary>
    private static global::PlayerSave.IntLongPair ReadIntLongPair(global::PlayerSave.IntLongPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntLongPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntLongPair(), reader);
                        var __x = reader.ReadInt64();
                        obj.value = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntLongPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntLongPair(), reader);
        return obj;
    }

    /// <summary>
    /// Writes an Int32 key and a string value. For example, key = 3 with a null or empty value
    /// writes only field 1, and key = 0 with value "x" writes only field 2.
    /// </summary>
    private static void WriteIntStringPair(global::PlayerSave.IntStringPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntStringPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntStringPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            if (__x is not null && __x != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(__x, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads key as Int32 and value as a string. value is assigned only when the read returns
    /// non-null.
    /// </summary>
    private static global::PlayerSave.IntStringPair ReadIntStringPair(global::PlayerSave.IntStringPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntStringPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntStringPair(), reader);
                        var __x = reader.ReadString();
                        if (__x is not null) obj.value = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntStringPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntStringPair(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a nonzero Int32 key at field 1 and a non-null TaskSaveData at field 2. The nested
    /// body is produced by WriteTaskSaveData inside a length-delimited sub-item.
    /// </summary>
    private static void WriteIntTaskSaveDataPair(global::PlayerSave.IntTaskSaveDataPair obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::PlayerSave.IntTaskSaveDataPair)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.IntTaskSaveDataPair), obj.GetType());

        {
            var __x = obj.key;
            if (__x != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(__x, writer);
            }
        }
        {
            var __x = obj.value;
            if (__x is not null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__x, writer);
                WriteTaskSaveData(__x, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    private static global::PlayerSave.IntTaskSaveDataPair ReadIntTaskSaveDataPair(global::PlayerSave.IntTaskSaveDataPair obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {

            switch (num)
            {
                case 1:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntTaskSaveDataPair(), reader);
                        var __x = reader.ReadInt32();
                        obj.key = __x;
                        break;
                    }
                case 2:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntTaskSaveDataPair(), reader);
                        var tmp = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current value is the target handed to ReadTaskSaveData, and it is
                        // replaced only by a non-null result.
                        var __x = ReadTaskSaveData(obj.value, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(tmp, reader);
                        if (__x is not null) obj.value = __x;
                        break;
                    }
                default:
                    {
                        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntTaskSaveDataPair(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                    }
            }
        }
        // A pair written with key 0 and value null has no fields. Reading it back still returns a
        // new IntTaskSaveDataPair through this line.
        if (obj is null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::PlayerSave.IntTaskSaveDataPair(), reader);
        return obj;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

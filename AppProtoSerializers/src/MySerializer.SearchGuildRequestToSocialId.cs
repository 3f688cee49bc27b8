/*
 * Converts guild-search, inventory-search and social-id messages between objects and the protobuf
 * wire format, using protobuf-net's ProtoReader and ProtoWriter. Each writer first rejects any
 * subclass of its message type. It then emits only fields whose values differ from their defaults,
 * hands nested messages to sibling Write methods inside paired StartSubItem and EndSubItem calls,
 * and ends by replaying stored extension data. Each message reader loops over field headers until
 * the current message ends, creating its target on first use, merging nested messages into any
 * existing value and keeping unknown fields as extension data, so it never returns null. Enums
 * travel through explicit number tables that the matching reader and writer must share.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Merges fields 1 to 3 into instance, or into a new SearchGuildRequest if instance is null,
    /// and returns that object. A field missing from the input leaves the target's current value
    /// untouched, so passing an existing object merges into it rather than resetting it.
    /// </summary>
    private static global::AppProtos.SearchGuildRequest ReadSearchGuildRequest(global::AppProtos.SearchGuildRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns the next field number, or 0 once the current message or
        // sub-message ends, which ends the loop. Fields may arrive in any order, and a number seen
        // twice is simply applied again over the earlier value.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        // Every case repeats this lazy creation, so the object is built by
                        // whichever field arrives first. NoteObject records the new object with
                        // the reader before any field is stored on it.
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildRequest created = new global::AppProtos.SearchGuildRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The current payloadSecurity is handed to ReadPayloadSecurity, so a
                        // second field-1 entry merges into the first rather than starting from
                        // nothing.
                        global::AppProtos.PayloadSecurity existing = instance.payloadSecurity;
                        // StartSubItem limits the reader to the length-delimited nested message,
                        // so ReadPayloadSecurity's own loop stops at that message's end;
                        // EndSubItem must follow to return the reader to this message's bounds.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Only a non-null result replaces the field, so the existing
                        // payloadSecurity is kept if the nested read yields null.
                        if (payloadSecurity != null)
                        {
                            instance.payloadSecurity = payloadSecurity;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildRequest created = new global::AppProtos.SearchGuildRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // limitCount is taken as a plain int32 varint with no range check; a
                        // negative or zero value is stored as read.
                        int limitCount = source.ReadInt32();
                        instance.limitCount = limitCount;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildRequest created = new global::AppProtos.SearchGuildRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        string searchKey = source.ReadString();
                        // A null result keeps whatever searchKey the target already held.
                        if (searchKey != null)
                        {
                            instance.searchKey = searchKey;
                        }
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildRequest created = new global::AppProtos.SearchGuildRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Unknown field numbers are kept as extension data on the instance rather
                        // than dropped, so a writer calling ProtoWriter.AppendExtensionData can
                        // put them back on the wire.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // An empty message has no field to trigger creation, so this fallback gives a non-null
        // result even for zero bytes of input.
        if (instance == null)
        {
            global::AppProtos.SearchGuildRequest created = new global::AppProtos.SearchGuildRequest();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a SearchGuildResponse. Defaults are omitted: a null payloadSecurity, a null or empty
    /// guilds list, and a retVal of SUCCESS.
    /// </summary>
    private static void WriteSearchGuildResponse(global::AppProtos.SearchGuildResponse instance, global::ProtoBuf.ProtoWriter dest)
    {

        // Only the exact SearchGuildResponse type is written; a derived instance throws here
        // before any byte reaches dest.
        if (instance.GetType() != typeof(global::AppProtos.SearchGuildResponse))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SearchGuildResponse), instance.GetType());
        }
        if (instance.payloadSecurity != null)
        {
            // The header packs field number and wire type as (1 << 3) | 2, the single byte 0x0A,
            // and the length-delimited body follows it.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested bytes so their length prefix can be
            // settled once WritePayloadSecurity has finished; the two calls must always pair, and
            // nothing else may be written between them.
            global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(instance.payloadSecurity, dest);
            MySerializer.WritePayloadSecurity(instance.payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
        }
        // Each guild becomes its own field-2 entry rather than one packed block, so three guilds
        // give three headers of 0x12, each followed by a length and one nested guild. An empty
        // list writes nothing, the same as a null one.
        if (instance.guilds != null)
        {
            List<global::AppProtos.Guild>.Enumerator enumerator = instance.guilds.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::AppProtos.Guild current = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                MySerializer.WriteGuild(current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
            }
        }
        global::AppProtos.GuildCode retVal = instance.retVal;
        // SUCCESS is treated as the default and is never written. A reader that sees no field 3
        // leaves retVal as the target instance already holds it, so SUCCESS only survives a round
        // trip if the receiver's value is already SUCCESS.
        if (retVal != global::AppProtos.GuildCode.SUCCESS)
        {
            // The field-3 header is (3 << 3) | 0 = 24, followed by the table value as a varint;
            // for GUILD_IS_FULL that is the single byte 23, so the field costs two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);

            // Wire numbers come from this explicit table, not from the enum's underlying values:
            // SUCCESS is 1 and PROGRESS_OUT_OF_RANGE is 31. Renaming or reordering enum members leaves
            // the wire unchanged, but changing a number here does not, and the table in
            // ReadSearchGuildResponse must be changed with it.
            switch (retVal)
            {
                case global::AppProtos.GuildCode.SUCCESS:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.UNKNOW_REQ:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.ILLEGAL:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.ALREADY_EXIST:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.ALREADY_IN_GUILD:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.GUILD_NOT_EXIST:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.WAIT_FOR_APPROVED:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.NOT_IN_GUILD:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.INVALID_GUILD_NAME:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(12, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.NOT_IN_APPLICATION:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(13, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.INVALID_APPLICATION:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(14, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(15, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.NEED_UPDATE:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.NO_UPDATE:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.IS_BANNED:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.GUILD_IS_FULL:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.SERVER_IS_BUSY:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.PROJECT_ID_INVALID:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.PROJECT_NOT_EXIST:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.PROJECT_IS_FULL:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.PROGRESS_INVALID:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.NOT_IN_PROJECT:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                        break;
                    }
                case global::AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                        break;
                    }
                default:
                    {
                        // A GuildCode value outside the table, such as one made by casting an
                        // arbitrary integer, throws here after the field-3 header has already gone
                        // to dest.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, retVal);
                        break;
                    }
            }
        }
        // Unknown fields captured by ReadSearchGuildResponse are written last, after the known
        // fields 1 to 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a SearchGuildResponse into instance or a new object, mirroring
    /// WriteSearchGuildResponse: field 1 is a nested PayloadSecurity, field 2 a repeated Guild and
    /// field 3 a GuildCode decoded through the reverse number table.
    /// </summary>
    private static global::AppProtos.SearchGuildResponse ReadSearchGuildResponse(global::AppProtos.SearchGuildResponse instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildResponse created = new global::AppProtos.SearchGuildResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        global::AppProtos.PayloadSecurity existing = instance.payloadSecurity;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // As in ReadSearchGuildRequest, the existing PayloadSecurity is the merge
                        // target and the result is stored only when it is non-null.
                        global::AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (payloadSecurity != null)
                        {
                            instance.payloadSecurity = payloadSecurity;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildResponse created = new global::AppProtos.SearchGuildResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Entries are appended to the list currently held in instance.guilds, or
                        // to a fresh list when that is null, in the order they appear on the wire.
                        List<global::AppProtos.Guild> guilds = instance.guilds;

                        if (guilds == null)
                        {
                            guilds = new List<global::AppProtos.Guild>();
                        }
                        // The outer loop has already consumed this entry's header, so the do-while
                        // reads one element before testing; FieldNumber keeps the number that
                        // later headers must match.
                        int listField = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number, so a run of consecutive field-2 entries is read here
                        // in one pass and any other header is left for the outer loop to dispatch.
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // No existing Guild is passed, so each entry is read on its own
                            // instead of merging into an earlier element.
                            global::AppProtos.Guild guild = MySerializer.ReadGuild(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            guilds.Add(guild);
                        }
                        while (source.TryReadFieldHeader(listField));
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildResponse created = new global::AppProtos.SearchGuildResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The varint is mapped through the reverse of the writer's table: 1 gives
                        // SUCCESS and 31 gives PROGRESS_OUT_OF_RANGE, while 0, 32 or any negative
                        // number falls to the default case and throws.
                        int value = source.ReadInt32();
                        // Starts at the enum's default only so the variable is definitely
                        // assigned; each listed case replaces it and the default case throws.
                        global::AppProtos.GuildCode retVal = default(global::AppProtos.GuildCode);

                        switch (value)
                        {
                            case 1:
                                {
                                    retVal = global::AppProtos.GuildCode.SUCCESS;
                                    break;
                                }
                            case 2:
                                {
                                    retVal = global::AppProtos.GuildCode.UNKNOW_REQ;
                                    break;
                                }
                            case 3:
                                {
                                    retVal = global::AppProtos.GuildCode.ILLEGAL;
                                    break;
                                }
                            case 4:
                                {
                                    retVal = global::AppProtos.GuildCode.ALREADY_EXIST;
                                    break;
                                }
                            case 5:
                                {
                                    retVal = global::AppProtos.GuildCode.ALREADY_IN_GUILD;
                                    break;
                                }
                            case 6:
                                {
                                    retVal = global::AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER;
                                    break;
                                }
                            case 7:
                                {
                                    retVal = global::AppProtos.GuildCode.GUILD_NOT_EXIST;
                                    break;
                                }
                            case 8:
                                {
                                    retVal = global::AppProtos.GuildCode.WAIT_FOR_APPROVED;
                                    break;
                                }
                            case 9:
                                {
                                    retVal = global::AppProtos.GuildCode.NOT_IN_GUILD;
                                    break;
                                }
                            case 10:
                                {
                                    retVal = global::AppProtos.GuildCode.INVALID_GUILD_NAME;
                                    break;
                                }
                            case 11:
                                {
                                    retVal = global::AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER;
                                    break;
                                }
                            case 12:
                                {
                                    retVal = global::AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD;
                                    break;
                                }
                            case 13:
                                {
                                    retVal = global::AppProtos.GuildCode.NOT_IN_APPLICATION;
                                    break;
                                }
                            case 14:
                                {
                                    retVal = global::AppProtos.GuildCode.INVALID_APPLICATION;
                                    break;
                                }
                            case 15:
                                {
                                    retVal = global::AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT;
                                    break;
                                }
                            case 16:
                                {
                                    retVal = global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED;
                                    break;
                                }
                            case 17:
                                {
                                    retVal = global::AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED;
                                    break;
                                }
                            case 18:
                                {
                                    retVal = global::AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED;
                                    break;
                                }
                            case 19:
                                {
                                    retVal = global::AppProtos.GuildCode.NEED_UPDATE;
                                    break;
                                }
                            case 20:
                                {
                                    retVal = global::AppProtos.GuildCode.NO_UPDATE;
                                    break;
                                }
                            case 21:
                                {
                                    retVal = global::AppProtos.GuildCode.IS_BANNED;
                                    break;
                                }
                            case 22:
                                {
                                    retVal = global::AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD;
                                    break;
                                }
                            case 23:
                                {
                                    retVal = global::AppProtos.GuildCode.GUILD_IS_FULL;
                                    break;
                                }
                            case 24:
                                {
                                    retVal = global::AppProtos.GuildCode.SERVER_IS_BUSY;
                                    break;
                                }
                            case 25:
                                {
                                    retVal = global::AppProtos.GuildCode.PROJECT_ID_INVALID;
                                    break;
                                }
                            case 26:
                                {
                                    retVal = global::AppProtos.GuildCode.PROJECT_NOT_EXIST;
                                    break;
                                }
                            case 27:
                                {
                                    retVal = global::AppProtos.GuildCode.PROJECT_IS_FULL;
                                    break;
                                }
                            case 28:
                                {
                                    retVal = global::AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS;
                                    break;
                                }
                            case 29:
                                {
                                    retVal = global::AppProtos.GuildCode.PROGRESS_INVALID;
                                    break;
                                }
                            case 30:
                                {
                                    retVal = global::AppProtos.GuildCode.NOT_IN_PROJECT;
                                    break;
                                }
                            case 31:
                                {
                                    retVal = global::AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE;
                                    break;
                                }
                            default:
                                {
                                    source.ThrowEnumException(typeof(global::AppProtos.GuildCode), value);
                                    break;
                                }
                        }
                        // Field 3 is stored even when it decodes to SUCCESS, which
                        // WriteSearchGuildResponse never emits but another encoder may send
                        // explicitly.
                        instance.retVal = retVal;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchGuildResponse created = new global::AppProtos.SearchGuildResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Same fallback as the request reader: an input with no fields still returns a new,
        // non-null response.
        if (instance == null)
        {
            global::AppProtos.SearchGuildResponse created = new global::AppProtos.SearchGuildResponse();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes fields 1 to 7 of a SearchInventoryRequest, each skipped at its default: null
    /// payloadSecurity, null or empty playerId and category, npcId -1, null or empty itemIds, index
    /// 0 and pageSize 10.
    /// </summary>
    private static void WriteSearchInventoryRequest(global::AppProtos.SearchInventoryRequest instance, global::ProtoBuf.ProtoWriter dest)
    {

        // Exact-type check as in the other writers; a subclass throws before anything is written.
        if (instance.GetType() != typeof(global::AppProtos.SearchInventoryRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SearchInventoryRequest), instance.GetType());
        }
        if (instance.payloadSecurity != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(instance.payloadSecurity, dest);
            MySerializer.WritePayloadSecurity(instance.payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
        }
        // playerId is omitted when null or empty, so an empty id and a missing one look the same
        // on the wire; WriteSocialId, by contrast, writes an empty id.
        if (instance.playerId != null && instance.playerId != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.playerId, dest);
        }
        // The omitted default is -1, not 0, so npcId 0 is written as header 24 followed by byte 0.
        // Any other negative number goes out as a sign-extended varint ten bytes long.
        if (instance.npcId != -1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.npcId, dest);
        }
        // Each item id is its own field-4 entry with header (4 << 3) | 2 = 34, so a list of "a"
        // and "b" yields two entries in list order.
        if (instance.itemIds != null)
        {
            List<string>.Enumerator enumerator = instance.itemIds.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string current = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(current, dest);
            }
        }
        // category follows the same rule as playerId: null and empty both omit field 5.
        if (instance.category != null && instance.category != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.category, dest);
        }
        // index 0 is omitted; index 3 is written as header 48 followed by byte 3.
        if (instance.index != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.index, dest);
        }
        // pageSize is skipped only at 10, so a pageSize of 0 is still written as field 7, header
        // 56, followed by byte 0.
        if (instance.pageSize != 10)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.pageSize, dest);
        }
        // Extension data captured by ReadSearchInventoryRequest is appended after the seven known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges fields 1 to 7 into instance or a new SearchInventoryRequest. No defaults are applied
    /// here: an omitted npcId or pageSize leaves whatever the target already holds, so -1 and 10
    /// only come back if the target starts with them.
    /// </summary>
    private static global::AppProtos.SearchInventoryRequest ReadSearchInventoryRequest(global::AppProtos.SearchInventoryRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        global::AppProtos.PayloadSecurity existing = instance.payloadSecurity;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Existing PayloadSecurity is the merge target, and only a non-null result
                        // replaces it.
                        global::AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (payloadSecurity != null)
                        {
                            instance.payloadSecurity = payloadSecurity;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // A null result keeps the target's existing playerId.
                        string playerId = source.ReadString();
                        if (playerId != null)
                        {
                            instance.playerId = playerId;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // npcId is read as a full int32, so the ten-byte varints written for
                        // negative values decode back to the same number.
                        int npcId = source.ReadInt32();
                        instance.npcId = npcId;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Item ids are appended to the list in instance.itemIds, or to a new list
                        // when that is null, in wire order.
                        List<string> itemIds = instance.itemIds;

                        if (itemIds == null)
                        {
                            itemIds = new List<string>();
                        }
                        // The field-4 header was already consumed by the outer loop, so the first
                        // string is read straight away.
                        int listField = source.FieldNumber;
                        // Each pass adds one string; TryReadFieldHeader pulls in the next entry
                        // only while consecutive headers stay on the same field number.
                        do
                        {
                            itemIds.Add(source.ReadString());
                        }
                        while (source.TryReadFieldHeader(listField));
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // As with playerId, a null result leaves the previous category in place.
                        string category = source.ReadString();
                        if (category != null)
                        {
                            instance.category = category;
                        }
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // index is stored as read, with no range check against pageSize or
                        // anything else.
                        int index = source.ReadInt32();
                        instance.index = index;
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // pageSize is stored as read; a zero or negative value is not rejected
                        // here.
                        int pageSize = source.ReadInt32();
                        instance.pageSize = pageSize;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Unknown fields are kept as extension data so WriteSearchInventoryRequest
                        // can replay them.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        if (instance == null)
        {
            global::AppProtos.SearchInventoryRequest created = new global::AppProtos.SearchInventoryRequest();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes payloadSecurity as field 1, error as field 2 and each inventory as a separate field
    /// 3, skipping only null members; no scalar field here has a default to compare against.
    /// </summary>
    private static void WriteSearchInventoryResponse(global::AppProtos.SearchInventoryResponse instance, global::ProtoBuf.ProtoWriter dest)
    {

        if (instance.GetType() != typeof(global::AppProtos.SearchInventoryResponse))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SearchInventoryResponse), instance.GetType());
        }
        if (instance.payloadSecurity != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(instance.payloadSecurity, dest);
            MySerializer.WritePayloadSecurity(instance.payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
        }
        // error is written only when present, with header (2 << 3) | 2 = 0x12 and its body
        // produced by WriteError between the sub-item calls.
        if (instance.error != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(instance.error, dest);
            MySerializer.WriteError(instance.error, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
        }
        // Inventories keep list order, one field-3 entry each with header 26; an empty list and a
        // null list both emit nothing.
        if (instance.inventories != null)
        {
            List<global::AppProtos.Inventory>.Enumerator enumerator = instance.inventories.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::AppProtos.Inventory current = enumerator.Current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token_Sub = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                MySerializer.WriteInventory(current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_Sub, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a SearchInventoryResponse: field 1 is a nested PayloadSecurity, field 2 a nested
    /// Error and field 3 a repeated Inventory, with unknown fields kept as extension data.
    /// </summary>
    private static global::AppProtos.SearchInventoryResponse ReadSearchInventoryResponse(global::AppProtos.SearchInventoryResponse instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryResponse created = new global::AppProtos.SearchInventoryResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        global::AppProtos.PayloadSecurity existing = instance.payloadSecurity;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::AppProtos.PayloadSecurity payloadSecurity = MySerializer.ReadPayloadSecurity(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (payloadSecurity != null)
                        {
                            instance.payloadSecurity = payloadSecurity;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryResponse created = new global::AppProtos.SearchInventoryResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // The existing error is handed to ReadError as the merge target, so a
                        // repeated field 2 merges rather than replaces, and only a non-null result
                        // is stored.
                        global::AppProtos.Error existing = instance.error;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::AppProtos.Error error = MySerializer.ReadError(existing, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (error != null)
                        {
                            instance.error = error;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryResponse created = new global::AppProtos.SearchInventoryResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Inventories are appended to the list in instance.inventories, or to a
                        // new list when that is null, in the order they were written.
                        List<global::AppProtos.Inventory> inventories = instance.inventories;

                        if (inventories == null)
                        {
                            inventories = new List<global::AppProtos.Inventory>();
                        }
                        int listField = source.FieldNumber;
                        // Reads consecutive field-3 entries in one pass; TryReadFieldHeader stops
                        // at the first header with a different number and leaves it for the outer
                        // loop.
                        do
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null means each inventory is read without merging into an
                            // earlier element.
                            global::AppProtos.Inventory inventory = MySerializer.ReadInventory(null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            inventories.Add(inventory);
                        }
                        while (source.TryReadFieldHeader(listField));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SearchInventoryResponse created = new global::AppProtos.SearchInventoryResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // Guarantees a non-null response even for an empty input.
        if (instance == null)
        {
            global::AppProtos.SearchInventoryResponse created = new global::AppProtos.SearchInventoryResponse();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a bare SearchType as field 1 of a wrapper. FriendsOnly maps to 0 and, unlike message
    /// defaults, is always written.
    /// </summary>
    private static void WriteSearchType(global::AppProtos.SearchType instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Field 1 with wire type Variant is header byte 8, so HotBeats goes out as the two bytes
        // 8, 2 and FriendsOnly as 8, 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        // Wire values are fixed here as FriendsOnly 0, SubscriptionsOnly 1 and HotBeats 2. ReadSearchType must use the
        // same table.
        switch (instance)
        {
            case global::AppProtos.SearchType.FriendsOnly:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                }
            case global::AppProtos.SearchType.SubscriptionsOnly:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
            case global::AppProtos.SearchType.HotBeats:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                }
            default:
                {
                    // A SearchType value outside the three names throws after the header has
                    // already been written.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                    break;
                }
        }
    }

    /// <summary>
    /// Reads one varint and maps 0, 1 and 2 to FriendsOnly, SubscriptionsOnly and HotBeats. Any other value, negative
    /// included, throws.
    /// </summary>
    private static global::AppProtos.SearchType ReadSearchType(global::AppProtos.SearchType value, global::ProtoBuf.ProtoReader source)
    {
        // No field header is read here, so the reader must already sit on the varint when this is
        // called.
        int wireValue = source.ReadInt32();
        global::AppProtos.SearchType result = default(global::AppProtos.SearchType);
        switch (wireValue)
        {
            case 0:
                {
                    result = global::AppProtos.SearchType.FriendsOnly;
                    break;
                }
            case 1:
                {
                    result = global::AppProtos.SearchType.SubscriptionsOnly;
                    break;
                }
            case 2:
                {
                    result = global::AppProtos.SearchType.HotBeats;
                    break;
                }
            default:
                {
                    source.ThrowEnumException(typeof(global::AppProtos.SearchType), wireValue);
                    break;
                }
        }
        return result;
    }

    /// <summary>
    /// Writes a SocialId: field 1 for type only when it is not FACEBOOK, field 2 for id whenever it
    /// is non-null, then any extension data.
    /// </summary>
    private static void WriteSocialId(global::AppProtos.SocialId instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::AppProtos.SocialId))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SocialId), instance.GetType());
        }
        // FACEBOOK is the omitted default, so a SocialId of that type writes no field 1 at all; in
        // the number table below FACEBOOK is wire value 1.
        if (instance.type != global::AppProtos.SocialId.SocialIdTypeEnum.FACEBOOK)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

            global::AppProtos.SocialId.SocialIdTypeEnum type = instance.type;

            switch (type)
            {
                case global::AppProtos.SocialId.SocialIdTypeEnum.FACEBOOK:
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    }
                default:
                    {
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
                        break;
                    }
            }
        }
        // Unlike playerId in WriteSearchInventoryRequest, only null is skipped here: an empty id
        // is written as header 0x12 followed by length 0.
        if (instance.id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(instance.id, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Merges a SocialId into instance or a new object: field 1 accepts only wire value 1, which
    /// maps to FACEBOOK, and field 2 replaces id whenever a non-null string comes back.
    /// </summary>
    private static global::AppProtos.SocialId ReadSocialId(global::AppProtos.SocialId instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SocialId created = new global::AppProtos.SocialId();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        int value = source.ReadInt32();
                        global::AppProtos.SocialId.SocialIdTypeEnum type = default(global::AppProtos.SocialId.SocialIdTypeEnum);

                        // 1 is the only value in the table; 0, 2 or any other number reaches
                        // ThrowEnumException, so a message naming another type fails the whole
                        // read.
                        if (value == 1)
                        {
                            type = global::AppProtos.SocialId.SocialIdTypeEnum.FACEBOOK;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(global::AppProtos.SocialId.SocialIdTypeEnum), value);
                        }
                        instance.type = type;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SocialId created = new global::AppProtos.SocialId();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // A null result keeps the previous id; otherwise the read string replaces
                        // it.
                        string id = source.ReadString();
                        if (id != null)
                        {
                            instance.id = id;
                        }
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            global::AppProtos.SocialId created = new global::AppProtos.SocialId();
                            global::ProtoBuf.ProtoReader.NoteObject(created, source);
                            instance = created;
                        }
                        // Unknown fields are kept so WriteSocialId can append them again after
                        // field 2.
                        source.AppendExtensionData(instance);
                        break;
                    }
            }
        }
        // An empty SocialId message still yields a new, non-null object.
        if (instance == null)
        {
            global::AppProtos.SocialId created = new global::AppProtos.SocialId();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }

    /// <summary>
    /// Writes a bare SocialIdTypeEnum as field 1: header byte 8 followed by 1 for FACEBOOK. Unlike
    /// WriteSocialId, FACEBOOK is not skipped here, and ReadSocialIdTypeEnum must use the same
    /// number.
    /// </summary>
    private static void WriteSocialIdTypeEnum(global::AppProtos.SocialId.SocialIdTypeEnum instance, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);

        switch (instance)
        {
            case global::AppProtos.SocialId.SocialIdTypeEnum.FACEBOOK:
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                }
            default:
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
                    break;
                }
        }
    }

    /// <summary>
    /// Reads one varint at the current position, with no field header of its own, and returns
    /// FACEBOOK for 1.
    /// </summary>
    private static global::AppProtos.SocialId.SocialIdTypeEnum ReadSocialIdTypeEnum(global::AppProtos.SocialId.SocialIdTypeEnum value, global::ProtoBuf.ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        global::AppProtos.SocialId.SocialIdTypeEnum result = default(global::AppProtos.SocialId.SocialIdTypeEnum);

        if (wireValue == 1)
        {
            result = global::AppProtos.SocialId.SocialIdTypeEnum.FACEBOOK;
        }
        else
        {
            // Any number other than 1, including 0, throws, so this method never returns the
            // enum's default for an unknown value.
            source.ThrowEnumException(typeof(global::AppProtos.SocialId.SocialIdTypeEnum), wireValue);
        }
        return result;
    }
}

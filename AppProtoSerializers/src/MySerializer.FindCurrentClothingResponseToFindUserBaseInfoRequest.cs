public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes field 1 (PayloadSecurity), field 2 (Error) and field 3 (the clothing list) in that
    /// order, then any stored extension data. Null members produce no bytes. A response with only
    /// an error set is therefore written as a single field 2 record.
    /// </summary>
    private static void WriteFindCurrentClothingResponse(AppProtos.FindCurrentClothingResponse obj, ProtoBuf.ProtoWriter writer)
    {
        // The check compares exact runtime types, so a subclass of FindCurrentClothingResponse is
        // rejected instead of being written with only the base fields. obj must be non-null,
        // because GetType on a null reference throws NullReferenceException before any byte is
        // written.
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindCurrentClothingResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindCurrentClothingResponse), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        // One token variable serves every sub-message below. That works because each StartSubItem
        // is closed by its EndSubItem before the next one starts.
        ProtoBuf.SubItemToken token;
        // The cast to object makes this a plain reference check, so no == operator defined on
        // PayloadSecurity takes part in deciding whether field 1 is written.
        if(((object)payloadSecurity) == null) {}
        else
        {
            // Field 1 with wire type String gives the tag byte (1 << 3) | 2 = 10. The nested
            // message bytes that follow are length-prefixed, which StartSubItem and EndSubItem
            // arrange between them.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must stay paired in this order around
            // WritePayloadSecurity. The nested message's length is only settled at EndSubItem, so
            // dropping either call leaves every later byte of the output misframed.
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Error error = obj.error;
        if(((object)error) == null) {}
        else
        {
            // Field 2 yields tag (2 << 3) | 2 = 18. Error follows PayloadSecurity only because the
            // fields go out in number order; the reader accepts them in any order.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<AppProtos.ZenmetorIdClothing> items = obj.zenmetorIdClothings;
        // A null list and an empty list both write nothing, so after a round trip the reader
        // cannot tell them apart.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<AppProtos.ZenmetorIdClothing>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                AppProtos.ZenmetorIdClothing item = enumerator.Current;
                // Each element gets its own field 3 header (tag 26) and its own length prefix. A
                // list of three entries produces three separate field 3 records in list order, and
                // the reader rebuilds them in that order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteZenmetorIdClothing(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data goes out last, after the known fields. Unknown fields kept from an
        // earlier read are sent on unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj when one is passed in, otherwise builds a new instance on the first field that
    /// arrives. The result is never null, even for an empty input. Fields may come in any order,
    /// and the loop handles each with one branch.
    /// </summary>
    private static AppProtos.FindCurrentClothingResponse ReadFindCurrentClothingResponse(AppProtos.FindCurrentClothingResponse obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the field number of the next record.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                // Every branch creates the instance lazily, and NoteObject registers it with the
                // reader right after construction. A caller that passes null gets an object here
                // once a field is seen, or else from the block after the loop.
                if(obj == null)
                {
                    AppProtos.FindCurrentClothingResponse created = new AppProtos.FindCurrentClothingResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The existing PayloadSecurity is passed in, so a second field 1 record merges
                // into the same object instead of replacing it. A null result leaves the current
                // value in place.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                // StartSubItem reads the length prefix and limits the reader to that many bytes,
                // so ReadPayloadSecurity stops at the end of the nested message. EndSubItem then
                // restores the outer limit.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                // continue skips the later branches and the extension-data fallback. Without it a
                // handled field would also be stored as unknown data.
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindCurrentClothingResponse created = new AppProtos.FindCurrentClothingResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Error is merged the same way as PayloadSecurity: the current Error, if any, goes
                // to ReadError and can be updated in place by each later field 2 record.
                AppProtos.Error existing = obj.error;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.Error result = ReadError(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.Error error = result;
                if(error != null)
                {
                    obj.error = error;
                }
                continue;
            }
            if(field != 3) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindCurrentClothingResponse created = new AppProtos.FindCurrentClothingResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Entries are added to the list obj already holds. Repeated field 3 records, even
                // when other fields come between them, append to it and never clear earlier
                // entries.
                System.Collections.Generic.List<AppProtos.ZenmetorIdClothing> list = obj.zenmetorIdClothings;
                if(list == null)
                {
                    list = new System.Collections.Generic.List<AppProtos.ZenmetorIdClothing>();
                }
                // fieldNumber holds 3 here, so the do-while can keep consuming back-to-back field
                // 3 records without returning to the main loop.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // Example with records 3, 3, 1, 3: the first 3 enters this branch and
                    // TryReadFieldHeader(3) takes the second. The call then fails on 1 without
                    // consuming it, and the main loop handles field 1. The last 3 re-enters this
                    // branch and appends a third entry.
                    System.Collections.Generic.List<AppProtos.ZenmetorIdClothing> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each entry is read with null as the existing value, so every record becomes
                    // a new ZenmetorIdClothing and none merges into a previous one.
                    AppProtos.ZenmetorIdClothing item = ReadZenmetorIdClothing(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any field number other than 1, 2 or 3 reaches this point. AppendExtensionData copies
            // that record into obj's extension data, which WriteFindCurrentClothingResponse then
            // sends on when the object is written again.
            if(obj == null)
            {
                AppProtos.FindCurrentClothingResponse created = new AppProtos.FindCurrentClothingResponse();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // Reached with obj still null only when the input held no fields at all. Creating the
        // instance here is what guarantees callers a non-null result.
        if(obj == null)
        {
            AppProtos.FindCurrentClothingResponse created = new AppProtos.FindCurrentClothingResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Wire layout: field 1 is PayloadSecurity and field 2 is a repeated SocialId. These numbers
    /// are the contract with the other side and with ReadFindZenmetorIdsRequest. Changing one on
    /// the writing side alone makes the reader store the data as unknown extension data instead.
    /// </summary>
    private static void WriteFindZenmetorIdsRequest(AppProtos.FindZenmetorIdsRequest obj, ProtoBuf.ProtoWriter writer)
    {
        // As in every writer here, only the exact FindZenmetorIdsRequest type passes. This request
        // has no Error field, so its list comes directly after PayloadSecurity as field 2.
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindZenmetorIdsRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindZenmetorIdsRequest), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        // token is declared outside the branches so the PayloadSecurity block and every SocialId
        // element can reuse it in turn.
        ProtoBuf.SubItemToken token;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<AppProtos.SocialId> items = obj.socialIds;
        // With a null or empty socialIds list only PayloadSecurity and extension data are written,
        // and the reader leaves its own socialIds list untouched.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<AppProtos.SocialId>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                AppProtos.SocialId item = enumerator.Current;
                // Each SocialId is its own field 2 record with tag 18 and a length prefix. Two ids
                // give two records, and ReadFindZenmetorIdsRequest adds them in the same order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSocialId(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields this request was read with earlier are re-emitted after field 2, so they
        // still reach the receiver.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the layout written by WriteFindZenmetorIdsRequest. When obj is passed in, fields are
    /// merged into it in place; otherwise a new instance is returned.
    /// </summary>
    private static AppProtos.FindZenmetorIdsRequest ReadFindZenmetorIdsRequest(AppProtos.FindZenmetorIdsRequest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindZenmetorIdsRequest created = new AppProtos.FindZenmetorIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Because the existing PayloadSecurity is handed to ReadPayloadSecurity, reading
                // into an object that already has one merges the incoming fields into it.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindZenmetorIdsRequest created = new AppProtos.FindZenmetorIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The list obj already holds receives the new SocialId entries after any it
                // contains, so reading twice into the same object accumulates ids.
                System.Collections.Generic.List<AppProtos.SocialId> list = obj.socialIds;
                if(list == null)
                {
                    list = new System.Collections.Generic.List<AppProtos.SocialId>();
                }
                // fieldNumber is 2 at this point; the do-while below keeps consuming consecutive
                // field 2 records until another field number or the end of input appears.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<AppProtos.SocialId> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // null as the existing value makes every record a fresh SocialId.
                    AppProtos.SocialId item = ReadSocialId(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unknown field numbers reach this point and are kept as extension data, so the read
            // does not fail on them. A field 3 added by a newer sender is one example.
            if(obj == null)
            {
                AppProtos.FindZenmetorIdsRequest created = new AppProtos.FindZenmetorIdsRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        if(obj == null)
        {
            AppProtos.FindZenmetorIdsRequest created = new AppProtos.FindZenmetorIdsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Same layout as the other responses: field 1 is PayloadSecurity, field 2 is Error, and field
    /// 3 holds the repeated SocialIdZenmetorId entries.
    /// </summary>
    private static void WriteFindZenmetorIdsResponse(AppProtos.FindZenmetorIdsResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindZenmetorIdsResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindZenmetorIdsResponse), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        // The shared token is reused for PayloadSecurity, Error and each list element, and each
        // use ends before the next begins.
        ProtoBuf.SubItemToken token;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Error error = obj.error;
        // Leaving Error null means no field 2 bytes at all, so on the reading side Error keeps
        // whatever value the target object already had.
        if(((object)error) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<AppProtos.SocialIdZenmetorId> items = obj.socialIdZenmetorIds;
        // No bytes are written for a null or empty list, and both come back the same way on
        // reading.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<AppProtos.SocialIdZenmetorId>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                AppProtos.SocialIdZenmetorId item = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Each SocialIdZenmetorId is framed by its own StartSubItem/EndSubItem pair, so
                // one entry's length prefix never covers its neighbours.
                WriteSocialIdZenmetorId(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is written after all known fields, the same ordering as the other writers
        // in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the layout written by WriteFindZenmetorIdsResponse. Singular fields are read into
    /// their current values, and each field 3 entry becomes a new SocialIdZenmetorId.
    /// </summary>
    private static AppProtos.FindZenmetorIdsResponse ReadFindZenmetorIdsResponse(AppProtos.FindZenmetorIdsResponse obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // The loop ends when ReadFieldHeader returns 0 at the end of the message. Until then each
        // record's field number picks a branch.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindZenmetorIdsResponse created = new AppProtos.FindZenmetorIdsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Handing the current PayloadSecurity to ReadPayloadSecurity lets repeated field 1
                // records merge into one object.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindZenmetorIdsResponse created = new AppProtos.FindZenmetorIdsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Error is merged rather than replaced, and a null result from ReadError keeps the
                // current Error.
                AppProtos.Error existing = obj.error;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.Error result = ReadError(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.Error error = result;
                if(error != null)
                {
                    obj.error = error;
                }
                continue;
            }
            if(field != 3) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindZenmetorIdsResponse created = new AppProtos.FindZenmetorIdsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<AppProtos.SocialIdZenmetorId> list = obj.socialIdZenmetorIds;
                if(list == null)
                {
                    list = new System.Collections.Generic.List<AppProtos.SocialIdZenmetorId>();
                }
                // Remembers 3 so that TryReadFieldHeader can keep reading consecutive entries of
                // this list.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<AppProtos.SocialIdZenmetorId> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each field 3 record is read between StartSubItem and EndSubItem, which bound
                    // ReadSocialIdZenmetorId to that entry's bytes.
                    AppProtos.SocialIdZenmetorId item = ReadSocialIdZenmetorId(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Fields other than 1, 2 and 3 end up here; obj is created first if needed, because
            // the extension data must be stored on an instance.
            if(obj == null)
            {
                AppProtos.FindZenmetorIdsResponse created = new AppProtos.FindZenmetorIdsResponse();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // An empty input never enters the loop, so the response is built here and callers always
        // receive an instance.
        if(obj == null)
        {
            AppProtos.FindZenmetorIdsResponse created = new AppProtos.FindZenmetorIdsResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Wire layout: field 1 is PayloadSecurity and field 2 is the zenmetorId string. The
    /// FindUserAlbumsRequest methods use the identical layout, so the two requests cannot be told
    /// apart by their bytes.
    /// </summary>
    private static void WriteFindUserActiveAlbumsRequest(AppProtos.FindUserActiveAlbumsRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindUserActiveAlbumsRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindUserActiveAlbumsRequest), ((object)obj).GetType());
        }
        // token is scoped to this branch because PayloadSecurity is the only sub-message in this
        // request; field 2 is a plain string.
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string zenmetorId = obj.zenmetorId;
        // A null zenmetorId and an empty one both skip field 2. The reader then sees no field 2
        // and never assigns zenmetorId.
        if(((object)zenmetorId) == null) {}
        else if(!(zenmetorId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // WriteString emits the length prefix and the string bytes itself, so this field needs
            // no StartSubItem/EndSubItem pair.
            ProtoBuf.ProtoWriter.WriteString(zenmetorId, writer);
        }
        else {}
        // Stored extension data is appended after field 2 and is sent even when both known fields
        // were skipped.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads PayloadSecurity by merging and zenmetorId by plain assignment. Every other field
    /// number goes to extension data, and the result is never null.
    /// </summary>
    private static AppProtos.FindUserActiveAlbumsRequest ReadFindUserActiveAlbumsRequest(AppProtos.FindUserActiveAlbumsRequest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserActiveAlbumsRequest created = new AppProtos.FindUserActiveAlbumsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Passing the existing PayloadSecurity lets the incoming fields update it in place
                // instead of creating a separate object.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserActiveAlbumsRequest created = new AppProtos.FindUserActiveAlbumsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadString returns the whole length-prefixed string in one call. Unlike the
                // sub-message fields there is nothing to merge into, so the value is simply
                // assigned.
                string zenmetorId = reader.ReadString();
                if(zenmetorId != null)
                {
                    obj.zenmetorId = zenmetorId;
                }
                continue;
            }
            if(obj == null)
            {
                AppProtos.FindUserActiveAlbumsRequest created = new AppProtos.FindUserActiveAlbumsRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Unrecognised fields are stored on obj, which is why obj must exist before this call.
            reader.AppendExtensionData(obj);
        }
        // Reached with obj still null only for an input with no fields, so the caller still gets
        // an instance.
        if(obj == null)
        {
            AppProtos.FindUserActiveAlbumsRequest created = new AppProtos.FindUserActiveAlbumsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Uses the same three-field response layout as WriteFindCurrentClothingResponse, with Album
    /// entries as field 3 and the same exact-type check first.
    /// </summary>
    private static void WriteFindUserActiveAlbumsResponse(AppProtos.FindUserActiveAlbumsResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindUserActiveAlbumsResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindUserActiveAlbumsResponse), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        ProtoBuf.SubItemToken token;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Error error = obj.error;
        // A null Error produces no field 2 record, so a reader keeps the Error its target object
        // already had.
        if(((object)error) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<AppProtos.Album> items = obj.albums;
        // Null and empty album lists both write nothing.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<AppProtos.Album>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                AppProtos.Album item = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Each Album is written inside its own StartSubItem/EndSubItem pair, which gives
                // it its own length prefix.
                WriteAlbum(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier read follow the album records.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Merges fields 1 and 2 into the current values, appends each field 3 record as a new Album,
    /// and keeps any other field as extension data.
    /// </summary>
    private static AppProtos.FindUserActiveAlbumsResponse ReadFindUserActiveAlbumsResponse(AppProtos.FindUserActiveAlbumsResponse obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserActiveAlbumsResponse created = new AppProtos.FindUserActiveAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current PayloadSecurity is the merge target, and a null result leaves it
                // unchanged.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserActiveAlbumsResponse created = new AppProtos.FindUserActiveAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.Error existing = obj.error;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.Error result = ReadError(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.Error error = result;
                if(error != null)
                {
                    obj.error = error;
                }
                continue;
            }
            if(field != 3) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserActiveAlbumsResponse created = new AppProtos.FindUserActiveAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // New Album entries are added after those already in the list obj holds.
                System.Collections.Generic.List<AppProtos.Album> list = obj.albums;
                if(list == null)
                {
                    list = new System.Collections.Generic.List<AppProtos.Album>();
                }
                // The field number is kept so that consecutive Album records are consumed in one
                // pass of the do-while.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<AppProtos.Album> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // ReadAlbum gets null, so no Album record merges into an earlier one.
                    AppProtos.Album item = ReadAlbum(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if(obj == null)
            {
                AppProtos.FindUserActiveAlbumsResponse created = new AppProtos.FindUserActiveAlbumsResponse();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // AppendExtensionData keeps the unknown record on obj so it can be written back later.
            reader.AppendExtensionData(obj);
        }
        // An input without any fields still yields a new, registered instance here.
        if(obj == null)
        {
            AppProtos.FindUserActiveAlbumsResponse created = new AppProtos.FindUserActiveAlbumsResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Identical to WriteFindUserActiveAlbumsRequest, including leaving out a null or empty
    /// zenmetorId.
    /// </summary>
    private static void WriteFindUserAlbumsRequest(AppProtos.FindUserAlbumsRequest obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check means a subclass instance throws before any byte is written. A null
        // obj throws NullReferenceException from GetType.
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindUserAlbumsRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindUserAlbumsRequest), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Field 2 is written only for a non-null, non-empty string, with tag 18 followed by the
        // length-prefixed text.
        string zenmetorId = obj.zenmetorId;
        if(((object)zenmetorId) == null) {}
        else if(!(zenmetorId == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(zenmetorId, writer);
        }
        else {}
        // Extension data comes last, after PayloadSecurity and zenmetorId.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Identical to ReadFindUserActiveAlbumsRequest. A repeated field 2 overwrites, so the last
    /// zenmetorId wins.
    /// </summary>
    private static AppProtos.FindUserAlbumsRequest ReadFindUserAlbumsRequest(AppProtos.FindUserAlbumsRequest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // Each loop pass handles one record. The loop stops when ReadFieldHeader returns 0 at the
        // end of the message.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserAlbumsRequest created = new AppProtos.FindUserAlbumsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // PayloadSecurity is merged into the current value by ReadPayloadSecurity rather
                // than replaced.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserAlbumsRequest created = new AppProtos.FindUserAlbumsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // A null from ReadString leaves the current zenmetorId as it was.
                string zenmetorId = reader.ReadString();
                if(zenmetorId != null)
                {
                    obj.zenmetorId = zenmetorId;
                }
                continue;
            }
            if(obj == null)
            {
                AppProtos.FindUserAlbumsRequest created = new AppProtos.FindUserAlbumsRequest();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            // Field numbers other than 1 and 2 are kept as extension data on obj.
            reader.AppendExtensionData(obj);
        }
        // Guarantees a non-null result when the input held no fields.
        if(obj == null)
        {
            AppProtos.FindUserAlbumsRequest created = new AppProtos.FindUserAlbumsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the same layout as WriteFindUserActiveAlbumsResponse. For equal contents the two
    /// produce identical bytes and differ only in which type they accept.
    /// </summary>
    private static void WriteFindUserAlbumsResponse(AppProtos.FindUserAlbumsResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindUserAlbumsResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindUserAlbumsResponse), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        ProtoBuf.SubItemToken token;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Error error = obj.error;
        // With Error null nothing is written for field 2, and that absence is all the reader can
        // observe.
        if(((object)error) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<AppProtos.Album> items = obj.albums;
        // Null and empty album lists write no field 3 records.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<AppProtos.Album>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                AppProtos.Album item = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // WriteAlbum runs between StartSubItem and EndSubItem, which frame this one Album
                // with its own length.
                WriteAlbum(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Stored unknown fields are re-emitted after the albums.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors ReadFindUserActiveAlbumsResponse: fields 1 and 2 merge into current values, field 3
    /// appends new Albums, and other fields go to extension data.
    /// </summary>
    private static AppProtos.FindUserAlbumsResponse ReadFindUserAlbumsResponse(AppProtos.FindUserAlbumsResponse obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserAlbumsResponse created = new AppProtos.FindUserAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The existing PayloadSecurity is the merge target for each field 1 record.
                AppProtos.PayloadSecurity existing = obj.payloadSecurity;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.PayloadSecurity payloadSecurity = result;
                if(payloadSecurity != null)
                {
                    obj.payloadSecurity = payloadSecurity;
                }
                continue;
            }
            if(field != 2) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserAlbumsResponse created = new AppProtos.FindUserAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Error is merged in place; a null result keeps the current Error.
                AppProtos.Error existing = obj.error;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                AppProtos.Error result = ReadError(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                AppProtos.Error error = result;
                if(error != null)
                {
                    obj.error = error;
                }
                continue;
            }
            if(field != 3) {}
            else
            {
                if(obj == null)
                {
                    AppProtos.FindUserAlbumsResponse created = new AppProtos.FindUserAlbumsResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Album entries are appended to the list obj already holds and never replace it.
                System.Collections.Generic.List<AppProtos.Album> list = obj.albums;
                if(list == null)
                {
                    list = new System.Collections.Generic.List<AppProtos.Album>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    System.Collections.Generic.List<AppProtos.Album> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each field 3 record becomes a new Album, because the existing value passed
                    // is null.
                    AppProtos.Album item = ReadAlbum(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Unknown field numbers need an instance to hold their extension data, so obj is
            // created first when it is still null.
            if(obj == null)
            {
                AppProtos.FindUserAlbumsResponse created = new AppProtos.FindUserAlbumsResponse();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                obj = created;
            }
            reader.AppendExtensionData(obj);
        }
        // Only an input with no fields reaches here with obj null, so the caller still gets an
        // instance.
        if(obj == null)
        {
            AppProtos.FindUserAlbumsResponse created = new AppProtos.FindUserAlbumsResponse();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes PayloadSecurity as field 1 and each zenmetorIds entry as a separate field 2 string,
    /// then extension data. The exact-type check runs first, as in the other writers.
    /// </summary>
    private static void WriteFindUserBaseInfoRequest(AppProtos.FindUserBaseInfoRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if ((object)((object)obj).GetType() != (object)typeof(AppProtos.FindUserBaseInfoRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.FindUserBaseInfoRequest), ((object)obj).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
        if(((object)payloadSecurity) == null) {}
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // zenmetorIds holds plain strings, so entries need no sub-message framing. The token
        // declared in the PayloadSecurity branch is not used for them.
        System.Collections.Generic.List<string> items = obj.zenmetorIds;
        // A null or empty zenmetorIds list writes no field 2 records.
        if(((object)items) == null) {}
        else
        {
            System.Collections.Generic.List<string>.Enumerator enumerator = items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                string item = enumerator.Current;
                // Unlike the single zenmetorId in the album requests, list entries have no
                // empty-string check. An empty id in the list still gets its own field 2 entry and
                // keeps its position in the list.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        // Extension data follows the last id, the same position as in the other writers in this
        // class.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}

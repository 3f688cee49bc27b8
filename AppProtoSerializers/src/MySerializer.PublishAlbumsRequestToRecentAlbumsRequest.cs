/*
 * Reads and writes protobuf wire data for album publishing responses, rank leaderboards,
 * leaderboard lists and their requests and responses, recent albums and recent-album requests, and
 * reads album publishing requests. Each Write method first checks the exact runtime type. It then
 * emits the non-default fields in ascending field-number order, handing nested messages to the
 * matching Write method between StartSubItem and EndSubItem, and finishes with any extension data
 * stored on the instance. Each Read method loops over field headers until the reader reports none
 * left. It creates and registers the target object lazily, sends nested messages to the matching
 * Read method, and keeps unknown fields as extension data. Responses nest leaderboard lists, and
 * lists nest leaderboards' entries, so both reading and writing recurse down through these methods
 * one sub-message per level.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public partial class MySerializer
    {
        /// <summary>
        /// Merges the fields of the current message into value, which may be null. When it is null,
        /// a new instance is created the moment the first field arrives, or after the loop if there
        /// were no fields, so the caller always gets a non-null object back.
        /// </summary>
        private static global::AppProtos.PublishAlbumsRequest ReadPublishAlbumsRequest(global::AppProtos.PublishAlbumsRequest value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item. Inside a
            // nested read, this loop therefore stops at the boundary set by the caller's
            // StartSubItem, not at the end of the whole stream.
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The creation block is repeated in every case because the object is made
                        // on whichever field comes first. NoteObject registers it with the reader
                        // straight after construction, before any nested read runs.
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            // The current payloadSecurity is handed to ReadPayloadSecurity, and
                            // the field is only overwritten when a non-null result comes back, so
                            // a null result leaves the earlier value in place.
                            var oldVal = value!.payloadSecurity;
                            // StartSubItem limits the reader to the length-prefixed nested
                            // message, and EndSubItem closes that limit again. The nested reader's
                            // zero header therefore marks the end of this sub-message only, and
                            // the outer loop resumes after it.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadPayloadSecurity(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.payloadSecurity = newVal;
                        }
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Field 2 is repeated, with each element carried as its own
                        // length-prefixed Album. Passing null to ReadAlbum makes every element a
                        // fresh object rather than a merge into an earlier one.
                        var list = value!.albums;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.Album>();
                        // The field number is captured so the do-while can take a run of
                        // back-to-back elements in one pass. TryReadFieldHeader only advances when
                        // the next header has the same number; otherwise that header is left for
                        // the outer loop. For example, headers 2, 2, 1 give two Album reads here
                        // and then case 1.
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(ReadAlbum(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Unrecognised field numbers are not dropped but stored as extension data
                        // on the object, so a later write can emit them again through
                        // ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // Reached when the message had no fields at all, such as a zero-length sub-message. An
            // empty but non-null object is still created and registered.
            if(value == null)
            {
                value = new global::AppProtos.PublishAlbumsRequest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes field 1 (payloadSecurity), field 2 (error) and the albums as repeated field 3,
        /// skipping null references, and then appends the instance's extension data.
        /// </summary>
        private static void WritePublishAlbumsResponse(global::AppProtos.PublishAlbumsResponse instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance throws through
            // ThrowUnexpectedSubtype, because the layout written here covers this class alone.
            if(instance.GetType() != typeof(global::AppProtos.PublishAlbumsResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.PublishAlbumsResponse), instance.GetType());
            // The type pattern also serves as the null check, so a null payloadSecurity writes
            // nothing for field 1.
            if(instance.payloadSecurity is global::AppProtos.PayloadSecurity __payloadSecurity)
            {

                // WireType.String is the length-delimited wire type used for nested messages.
                // StartSubItem opens the length-prefixed block and EndSubItem closes it once
                // WritePayloadSecurity has written the body, so these three calls must stay in
                // this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__payloadSecurity, dest);
                WritePayloadSecurity(__payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Same bracketing as field 1, with WriteError producing the body; a null error writes
            // nothing.
            if(instance.error is global::AppProtos.Error __error)
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__error, dest);
                WriteError(__error, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // A null or empty albums list writes nothing. Each element gets its own field-3 header
            // and length prefix, which matches the reader's one-sub-item-per-header loop.
            if(instance.albums is {} __albums1)
            {
                foreach(var item in __albums1)
                {
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteAlbum(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            // Extension data goes last, after all known fields, so unknown fields captured by an
            // earlier read are written out again.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Uses the same lazy-create merge loop as ReadPublishAlbumsRequest, with error added at
        /// field 2 and the album list moved to field 3.
        /// </summary>
        private static global::AppProtos.PublishAlbumsResponse ReadPublishAlbumsResponse(global::AppProtos.PublishAlbumsResponse value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            var oldVal = value!.payloadSecurity;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadPayloadSecurity(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.payloadSecurity = newVal;
                        }
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            // The existing error is passed to ReadError, and the field is replaced
                            // only by a non-null result, matching the handling of payloadSecurity.
                            var oldVal = value!.error;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadError(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.error = newVal;
                        }
                        break;
                    case 3:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = value!.albums;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.Album>();
                        // As in the request reader, a run of consecutive field-3 headers is read
                        // here in one pass. A later, non-adjacent run of field 3 enters this case
                        // again.
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(ReadAlbum(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.PublishAlbumsResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.PublishAlbumsResponse();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes the leaderboard key and its album id strings. None of these fields is a nested
        /// message, so no sub-item brackets are needed.
        /// </summary>
        private static void WriteRankLeaderboard(global::AppProtos.RankLeaderboard instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::AppProtos.RankLeaderboard)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RankLeaderboard), instance.GetType());
            if(instance.key is {} __key)
            {
                // Both null and empty keys are omitted, which is the proto3 default for strings.
                // Because ReadRankLeaderboard then never sets key, an empty key and an absent key
                // read back the same way.
                if((__key is "") == false)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(__key, dest);
                }
            }
            if(instance.albumIds is {} __albumIds1)
            {
                // Every id gets its own field-2 header, empty strings included, since the empty
                // check applies only to the single key field.
                foreach(var item in __albumIds1)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(item, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads field 1 as the key and field 2 as a run of plain strings, keeping any other field
        /// as extension data.
        /// </summary>
        private static global::AppProtos.RankLeaderboard ReadRankLeaderboard(global::AppProtos.RankLeaderboard value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboard();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // A present field 1 overwrites key, so if the header appears more than
                        // once, the last value read wins.
                        var nval = source.ReadString();
                        if (nval != null) value!.key = nval;
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboard();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = value!.albumIds;
                        if (list == null) list = new global::System.Collections.Generic.List<string>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            // Strings need no sub-item bracket because ReadString consumes the
                            // length prefix itself. Consecutive field-2 headers are taken here in
                            // one go.
                            list.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboard();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RankLeaderboard();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes the entries as field 1, then key, then the three Int64 dates as fields 3 to 5, in
        /// ascending number order.
        /// </summary>
        private static void WriteRankLeaderboardList(global::AppProtos.RankLeaderboardList instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::AppProtos.RankLeaderboardList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RankLeaderboardList), instance.GetType());
            // Each LeaderboardEntry is written inside its own sub-item by WriteLeaderboardEntry; a
            // null list writes nothing.
            if(instance.leaderboardEntries is {} __leaderboardEntries1)
            {
                foreach(var item in __leaderboardEntries1)
                {
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteLeaderboardEntry(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            if(instance.key is {} __key)
            {
                if((__key is "") == false)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(__key, dest);
                }
            }
            var dateCreated = instance.dateCreated;
            // Zero is the Int64 default, so a date of 0 is not written, and after reading, the
            // field holds whatever the new object holds. Any other value is sent as a varint, and
            // a negative value costs ten bytes on the wire.
            if(dateCreated != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(dateCreated, dest);
            }
            var dateEnd = instance.dateEnd;
            if(dateEnd != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(dateEnd, dest);
            }
            var dateReward = instance.dateReward;
            if(dateReward != default)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(dateReward, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the entries, the key and the three dates by field number, creating the list object
        /// on the first field seen.
        /// </summary>
        private static global::AppProtos.RankLeaderboardList ReadRankLeaderboardList(global::AppProtos.RankLeaderboardList value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Entries are read as one LeaderboardEntry sub-message per header, each
                        // into a new object, with consecutive field-1 headers handled in one pass.
                        var list = value!.leaderboardEntries;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.LeaderboardEntry>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(ReadLeaderboardEntry(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var nval = source.ReadString();
                        if (nval != null) value!.key = nval;
                        break;
                    case 3:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The date fields are assigned with no check, so a repeated header
                        // replaces the earlier value. For example, headers 3=10 and then 3=20
                        // leave dateCreated at 20.
                        var nval2 = source.ReadInt64();
                        value!.dateCreated = nval2;
                        break;
                    case 4:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var nval3 = source.ReadInt64();
                        value!.dateEnd = nval3;
                        break;
                    case 5:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var nval4 = source.ReadInt64();
                        value!.dateReward = nval4;
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardList();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RankLeaderboardList();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes payloadSecurity as field 1, then each leaderboard as its own nested field-2
        /// message through WriteRankLeaderboard.
        /// </summary>
        private static void WriteRankLeaderboardRequest(global::AppProtos.RankLeaderboardRequest instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::AppProtos.RankLeaderboardRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RankLeaderboardRequest), instance.GetType());
            if(instance.payloadSecurity is global::AppProtos.PayloadSecurity __payloadSecurity)
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__payloadSecurity, dest);
                WritePayloadSecurity(__payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // A null list writes no field-2 entries, and each leaderboard gets its own length
            // prefix.
            if(instance.rankLeaderboard is {} __rankLeaderboard1)
            {
                foreach(var item in __rankLeaderboard1)
                {
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteRankLeaderboard(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads payloadSecurity by merging it into the current value. It reads each field-2
        /// sub-message through ReadRankLeaderboard, which stops at its own sub-item boundary.
        /// </summary>
        private static global::AppProtos.RankLeaderboardRequest ReadRankLeaderboardRequest(global::AppProtos.RankLeaderboardRequest value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            var oldVal = value!.payloadSecurity;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadPayloadSecurity(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.payloadSecurity = newVal;
                        }
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = value!.rankLeaderboard;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.RankLeaderboard>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed, so every leaderboard in the run is a new object.
                            list.Add(ReadRankLeaderboard(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RankLeaderboardRequest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes payloadSecurity, error and each leaderboard list. Every list recurses into
        /// WriteRankLeaderboardList and, below that, WriteLeaderboardEntry, with each level adding
        /// its own length prefix.
        /// </summary>
        private static void WriteRankLeaderboardResponse(global::AppProtos.RankLeaderboardResponse instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::AppProtos.RankLeaderboardResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RankLeaderboardResponse), instance.GetType());
            if(instance.payloadSecurity is global::AppProtos.PayloadSecurity __payloadSecurity)
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__payloadSecurity, dest);
                WritePayloadSecurity(__payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if(instance.error is global::AppProtos.Error __error)
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__error, dest);
                WriteError(__error, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            if(instance.rankLeaderboardList is {} __rankLeaderboardList1)
            {
                foreach(var item in __rankLeaderboardList1)
                {
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteRankLeaderboardList(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads payloadSecurity and error by merging them into their current values, and reads
        /// field 3 as a run of nested leaderboard lists.
        /// </summary>
        private static global::AppProtos.RankLeaderboardResponse ReadRankLeaderboardResponse(global::AppProtos.RankLeaderboardResponse value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            var oldVal = value!.payloadSecurity;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadPayloadSecurity(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.payloadSecurity = newVal;
                        }
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            var oldVal = value!.error;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadError(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.error = newVal;
                        }
                        break;
                    case 3:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Each list element is read by ReadRankLeaderboardList inside its own
                        // sub-item, and that method reads its entries inside further sub-items.
                        // EndSubItem must close each level before the next header at this level is
                        // taken.
                        var list = value!.rankLeaderboardList;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.RankLeaderboardList>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(ReadRankLeaderboardList(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RankLeaderboardResponse();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RankLeaderboardResponse();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes gludId as field 1, skipped when null or empty, and the albums as repeated nested
        /// field 2.
        /// </summary>
        private static void WriteRecentAlbums(global::AppProtos.RecentAlbums instance, global::ProtoBuf.ProtoWriter dest)
        {
            if(instance.GetType() != typeof(global::AppProtos.RecentAlbums)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RecentAlbums), instance.GetType());
            if(instance.gludId is {} __gludId)
            {
                if((__gludId is "") == false)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(__gludId, dest);
                }
            }
            if(instance.albums is {} __albums1)
            {
                foreach(var item in __albums1)
                {
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                        var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                        WriteAlbum(item, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads gludId as a plain string and the albums as a run of Album sub-messages, keeping
        /// unknown fields as extension data.
        /// </summary>
        private static global::AppProtos.RecentAlbums ReadRecentAlbums(global::AppProtos.RecentAlbums value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbums();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var nval = source.ReadString();
                        // A null result from ReadString leaves gludId unchanged, and a repeated
                        // field 1 keeps the last value read.
                        if (nval != null) value!.gludId = nval;
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbums();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        var list = value!.albums;
                        if (list == null) list = new global::System.Collections.Generic.List<global::AppProtos.Album>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(ReadAlbum(null, source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbums();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RecentAlbums();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

        /// <summary>
        /// Writes payloadSecurity, each id in zenmetorIds, and numberOfAlbums, in field-number
        /// order.
        /// </summary>
        private static void WriteRecentAlbumsRequest(global::AppProtos.RecentAlbumsRequest instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact RecentAlbumsRequest type is written; a subtype throws before anything
            // reaches dest.
            if(instance.GetType() != typeof(global::AppProtos.RecentAlbumsRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RecentAlbumsRequest), instance.GetType());
            if(instance.payloadSecurity is global::AppProtos.PayloadSecurity __payloadSecurity)
            {

                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(__payloadSecurity, dest);
                WritePayloadSecurity(__payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Each id is written with its own field-2 header as a plain length-prefixed string,
            // with no per-item empty check; a null list writes nothing.
            if(instance.zenmetorIds is {} __zenmetorIds1)
            {
                foreach(var item in __zenmetorIds1)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(item, dest);
                }
            }
            var numberOfAlbums = instance.numberOfAlbums;
            // Here 5, not 0, is treated as the value to skip. A request asking for 5 albums omits
            // field 3 entirely, while 0 or any other count is written. After reading, a request
            // sent with 5 holds whatever a newly constructed RecentAlbumsRequest holds, since
            // ReadRecentAlbumsRequest never sets the field in that case.
            if(numberOfAlbums != 5)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                // The count is written as a varint; a negative count takes ten bytes because Int32
                // is sign-extended to 64 bits on the wire.
                global::ProtoBuf.ProtoWriter.WriteInt32(numberOfAlbums, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads payloadSecurity as a merged sub-message, zenmetorIds as a run of strings and
        /// numberOfAlbums as an Int32.
        /// </summary>
        private static global::AppProtos.RecentAlbumsRequest ReadRecentAlbumsRequest(global::AppProtos.RecentAlbumsRequest value, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        {
                            var oldVal = value!.payloadSecurity;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = ReadPayloadSecurity(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (newVal != null) value!.payloadSecurity = newVal;
                        }
                        break;
                    case 2:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // The ids are plain strings, so each one is read directly with ReadString
                        // and no sub-item bracket.
                        var list = value!.zenmetorIds;
                        if (list == null) list = new global::System.Collections.Generic.List<string>();
                        var fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    case 3:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Assigned without a check, so an explicit 0 on the wire does overwrite
                        // the field. The skip of 5 applies only to writing.
                        var nval = source.ReadInt32();
                        value!.numberOfAlbums = nval;
                        break;
                    default:
                        if(value == null)
                        {
                            value = new global::AppProtos.RecentAlbumsRequest();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if(value == null)
            {
                value = new global::AppProtos.RecentAlbumsRequest();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }

    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006

public sealed partial class MyPlayerSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes each populated field of a PlayerProjectData in ascending field-number order, from 1
    /// to 7, and then any retained unknown fields. Each list element becomes its own
    /// length-delimited sub-message, so the output is a flat run of tagged entries that
    /// ReadPlayerProjectData can read back in one pass.
    /// </summary>
    private static void WritePlayerProjectData(global::PlayerSave.PlayerProjectData value, global::ProtoBuf.ProtoWriter writer) {
        // The check compares exact runtime types, so a subclass of PlayerProjectData is rejected
        // with an exception instead of being written as its base type and silently losing the
        // subclass's data.
        if (((object)(value.GetType())) != ((object)(typeof(global::PlayerSave.PlayerProjectData))))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.PlayerProjectData), value.GetType());
        // A null list writes nothing. An empty list also writes nothing, because the loop never
        // runs. A reader therefore cannot tell a null list from an empty one: both come back as no
        // entries for field 1.
        if ((value.guests != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.InvitedGuest> guests = value.guests;
            global::System.Collections.Generic.List<global::PlayerSave.InvitedGuest>.Enumerator guestEnumerator;
            for (guestEnumerator = guests.GetEnumerator(); guestEnumerator.MoveNext(); ) {
                // Repeated fields are written unpacked. Every element gets its own field-1 header,
                // so three guests produce three separate field-1 entries rather than one combined
                // block.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for this element. The token it
                // returns must be handed to the matching EndSubItem so the writer can close that
                // exact region and fix up its length.
                global::ProtoBuf.SubItemToken guestToken = global::ProtoBuf.ProtoWriter.StartSubItem(guestEnumerator.Current, writer);
                // WriteInvitedGuest writes only the guest's own fields. The surrounding header and
                // sub-item token supply the field number and the length framing.
                WriteInvitedGuest(guestEnumerator.Current, writer);
                // Closing the sub-item before the next header is written keeps the elements from
                // nesting inside one another. Dropping or reordering this call would corrupt the
                // framing of every following field.
                global::ProtoBuf.ProtoWriter.EndSubItem(guestToken, writer);
            }
            ;
        }
        // Field 2 uses the same element layout and the same WriteCompletedProject call as field 3.
        // Only the field number tells the two lists apart on the wire.
        if ((value.completedProjectsWindows != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.CompletedProject> windowsProjects = value.completedProjectsWindows;
            global::System.Collections.Generic.List<global::PlayerSave.CompletedProject>.Enumerator windowsEnumerator;
            for (windowsEnumerator = windowsProjects.GetEnumerator(); windowsEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken windowsToken = global::ProtoBuf.ProtoWriter.StartSubItem(windowsEnumerator.Current, writer);
                WriteCompletedProject(windowsEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(windowsToken, writer);
            }
            ;
        }
        // Review projects go under field 3. Swapping the numbers here or in ReadPlayerProjectData
        // would load windows projects as reviews and reviews as windows projects, with no error
        // raised.
        if ((value.completedProjectsReviews != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.CompletedProject> reviewProjects = value.completedProjectsReviews;
            global::System.Collections.Generic.List<global::PlayerSave.CompletedProject>.Enumerator reviewEnumerator;
            for (reviewEnumerator = reviewProjects.GetEnumerator(); reviewEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken reviewToken = global::ProtoBuf.ProtoWriter.StartSubItem(reviewEnumerator.Current, writer);
                WriteCompletedProject(reviewEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(reviewToken, writer);
            }
            ;
        }
        // Songs are written as field-4 sub-messages through WriteSongInfo, using the same
        // per-element framing as the lists above.
        if ((value.songs != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.SongInfo> songs = value.songs;
            global::System.Collections.Generic.List<global::PlayerSave.SongInfo>.Enumerator songEnumerator;
            for (songEnumerator = songs.GetEnumerator(); songEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken songToken = global::ProtoBuf.ProtoWriter.StartSubItem(songEnumerator.Current, writer);
                WriteSongInfo(songEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(songToken, writer);
            }
            ;
        }
        // A zero bracketWeight is omitted entirely. When the data is read back, the field is
        // simply absent, so the weight keeps whatever the target object already holds, which is
        // the type's default value for a freshly created instance.
        if ((value.bracketWeight != 0)) {
            // Variant is the varint wire type. Small non-negative weights take one or two bytes;
            // for example, 5 is encoded as the single byte 0x05.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.bracketWeight, writer);
        }
        // Vote messages go under field 6, one sub-message per element, encoded by
        // WriteSongVoteReceivedMessage.
        if ((value.songVoteReceivedMessages != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.SongVoteReceivedMessage> voteMessages = value.songVoteReceivedMessages;
            global::System.Collections.Generic.List<global::PlayerSave.SongVoteReceivedMessage>.Enumerator voteEnumerator;
            for (voteEnumerator = voteMessages.GetEnumerator(); voteEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken voteToken = global::ProtoBuf.ProtoWriter.StartSubItem(voteEnumerator.Current, writer);
                WriteSongVoteReceivedMessage(voteEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(voteToken, writer);
            }
            ;
        }
        // Bracket-change messages go under field 7, the highest known field number of this type.
        if ((value.songFinishedBracketChangeMessages != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.SongFinishedBracketChangeMessageSaveData> bracketMessages = value.songFinishedBracketChangeMessages;
            global::System.Collections.Generic.List<global::PlayerSave.SongFinishedBracketChangeMessageSaveData>.Enumerator bracketEnumerator;
            for (bracketEnumerator = bracketMessages.GetEnumerator(); bracketEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken bracketToken = global::ProtoBuf.ProtoWriter.StartSubItem(bracketEnumerator.Current, writer);
                WriteSongFinishedBracketChangeMessageSaveData(bracketEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(bracketToken, writer);
            }
            ;
        }
        // Extension data holds unknown fields captured when the object was read. It is appended
        // after the known fields, so fields from newer data survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads fields until the current message or sub-message ends and returns the populated object.
    /// If the caller passes null, the object is created on first need, and at the end if no field
    /// arrived at all, so the result is never null. Field order in the input does not matter,
    /// because every header is dispatched by its number.
    /// </summary>
    private static global::PlayerSave.PlayerProjectData ReadPlayerProjectData(global::PlayerSave.PlayerProjectData value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop. Any positive number is a field to handle.
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            switch (fieldNumber) {
                case 1:
                    // Creation is deferred until a field actually arrives, and then done only
                    // once, because later cases find value already set. The same pattern repeats
                    // in every case below.
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created1 = new global::PlayerSave.PlayerProjectData();
                        // NoteObject registers the new instance with the reader before its fields
                        // are filled in, so the reader knows this object while its contents are
                        // still being decoded.
                        global::ProtoBuf.ProtoReader.NoteObject(created1, reader);
                        value = created1;
                    }
                    // An existing list on value is reused and appended to, so its current entries
                    // stay in front of those read here. A missing list is replaced by a fresh
                    // local one for the loop below.
                    global::System.Collections.Generic.List<global::PlayerSave.InvitedGuest> guests = value.guests;
                    if ((guests == null)) {
                        guests = new global::System.Collections.Generic.List<global::PlayerSave.InvitedGuest>();
                    }
                    // The field number is captured before the loop because TryReadFieldHeader
                    // needs it to decide whether the next header continues this same repeated
                    // field.
                    int guestsField = reader.FieldNumber;
                    // The do-while reads at least one element, because the header for the first
                    // one has already been consumed. TryReadFieldHeader then takes the next header
                    // only if it carries the same number; otherwise it leaves that header for the
                    // outer loop.
                    do {
                        global::ProtoBuf.SubItemToken guestToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadInvitedGuest build a fresh element each time,
                        // rather than merging into an earlier guest.
                        global::PlayerSave.InvitedGuest guest = ReadInvitedGuest(null, reader);
                        // EndSubItem must receive the token from the matching StartSubItem. It
                        // moves the reader to the end of the element's length-delimited region,
                        // even if ReadInvitedGuest stopped early.
                        global::ProtoBuf.ProtoReader.EndSubItem(guestToken, reader);
                        guests.Add(guest);
                    }
                    while (reader.TryReadFieldHeader(guestsField));
                    break;
                // Field 2 fills the windows project list. Its elements are decoded by the same
                // ReadCompletedProject used for field 3, so the field number alone decides which
                // list each project joins.
                case 2:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created2 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created2, reader);
                        value = created2;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.CompletedProject> windowsProjects = value.completedProjectsWindows;
                    if ((windowsProjects == null)) {
                        windowsProjects = new global::System.Collections.Generic.List<global::PlayerSave.CompletedProject>();
                    }
                    int windowsField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken windowsToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each completed project is read into a new instance, passing null, so it
                        // never merges into another entry.
                        global::PlayerSave.CompletedProject windowsProject = ReadCompletedProject(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(windowsToken, reader);
                        windowsProjects.Add(windowsProject);
                    }
                    while (reader.TryReadFieldHeader(windowsField));
                    break;
                // Field 3 is the review counterpart of field 2: same element type and reader,
                // different target list.
                case 3:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created3 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created3, reader);
                        value = created3;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.CompletedProject> reviewProjects = value.completedProjectsReviews;
                    if ((reviewProjects == null)) {
                        reviewProjects = new global::System.Collections.Generic.List<global::PlayerSave.CompletedProject>();
                    }
                    int reviewField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken reviewToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PlayerSave.CompletedProject reviewProject = ReadCompletedProject(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(reviewToken, reader);
                        reviewProjects.Add(reviewProject);
                    }
                    while (reader.TryReadFieldHeader(reviewField));
                    break;
                // Field 4 collects songs through ReadSongInfo, using the same repeated-field loop
                // as the other lists.
                case 4:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created4 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created4, reader);
                        value = created4;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.SongInfo> songs = value.songs;
                    if ((songs == null)) {
                        songs = new global::System.Collections.Generic.List<global::PlayerSave.SongInfo>();
                    }
                    int songsField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken songToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PlayerSave.SongInfo song = ReadSongInfo(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(songToken, reader);
                        songs.Add(song);
                    }
                    while (reader.TryReadFieldHeader(songsField));
                    break;
                case 5:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created5 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created5, reader);
                        value = created5;
                    }
                    // A scalar field seen more than once is simply overwritten, so the last
                    // occurrence wins. For example, if field 5 arrives as 3 and then as 8,
                    // bracketWeight ends up as 8.
                    value.bracketWeight = reader.ReadInt32();
                    break;
                // Field 6 collects vote messages, one sub-message per entry.
                case 6:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created6 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created6, reader);
                        value = created6;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.SongVoteReceivedMessage> voteMessages = value.songVoteReceivedMessages;
                    if ((voteMessages == null)) {
                        voteMessages = new global::System.Collections.Generic.List<global::PlayerSave.SongVoteReceivedMessage>();
                    }
                    int voteField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken voteToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PlayerSave.SongVoteReceivedMessage voteMessage = ReadSongVoteReceivedMessage(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(voteToken, reader);
                        voteMessages.Add(voteMessage);
                    }
                    while (reader.TryReadFieldHeader(voteField));
                    break;
                // Field 7 collects bracket-change messages. It is the last known number; anything
                // above it falls to the default case.
                case 7:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData created7 = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(created7, reader);
                        value = created7;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.SongFinishedBracketChangeMessageSaveData> bracketMessages = value.songFinishedBracketChangeMessages;
                    if ((bracketMessages == null)) {
                        bracketMessages = new global::System.Collections.Generic.List<global::PlayerSave.SongFinishedBracketChangeMessageSaveData>();
                    }
                    int bracketField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken bracketToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::PlayerSave.SongFinishedBracketChangeMessageSaveData bracketMessage = ReadSongFinishedBracketChangeMessageSaveData(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(bracketToken, reader);
                        bracketMessages.Add(bracketMessage);
                    }
                    while (reader.TryReadFieldHeader(bracketField));
                    break;
                // Any unrecognised field number is handed to AppendExtensionData. That call stores
                // the raw field on the object instead of discarding it, and WritePlayerProjectData
                // later re-emits it.
                default:
                    if ((value == null)) {
                        global::PlayerSave.PlayerProjectData createdForExtension = new global::PlayerSave.PlayerProjectData();
                        global::ProtoBuf.ProtoReader.NoteObject(createdForExtension, reader);
                        value = createdForExtension;
                    }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // This runs when the message contained no fields, such as a zero-length sub-message, so an
        // empty input still returns a registered, default-valued object rather than null.
        if ((value == null)) {
            global::PlayerSave.PlayerProjectData createdEmpty = new global::PlayerSave.PlayerProjectData();
            global::ProtoBuf.ProtoReader.NoteObject(createdEmpty, reader);
            value = createdEmpty;
        }
        return value;
    }
    /// <summary>
    /// Writes a ProjectDef's populated fields from 1 to 10, then its retained unknown fields.
    /// Strings, numbers and nested stages are each skipped when they hold their default value,
    /// which keeps the encoded project definition compact.
    /// </summary>
    private static void WriteProjectDef(global::PlayerSave.ProjectDef value, global::ProtoBuf.ProtoWriter writer) {
        // The check requires the exact ProjectDef type; a derived instance raises an exception
        // instead of being written.
        if (((object)(value.GetType())) != ((object)(typeof(global::PlayerSave.ProjectDef))))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.ProjectDef), value.GetType());
        // Both null and empty strings are skipped, so after a round trip either one comes back as
        // whatever the target already holds for that field.
        if (((value.name != null) 
                    && (value.name != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // WriteString emits a length prefix followed by the string's UTF-8 bytes under the
            // field-1 header just written.
            global::ProtoBuf.ProtoWriter.WriteString(value.name, writer);
        }
        // Zero ids are not written. A reader therefore cannot distinguish an id of 0 from an id
        // that was never set.
        if ((value.id != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.id, writer);
        }
        if (((value.nameDesc != null) 
                    && (value.nameDesc != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.nameDesc, writer);
        }
        if (((value.genre != null) 
                    && (value.genre != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.genre, writer);
        }
        // NPCs are written as repeated field-5 sub-messages, one per list element. A null or empty
        // list produces nothing.
        if ((value.pNpcs != null)) {
            global::System.Collections.Generic.List<global::PlayerSave.ProjectNpc> npcs = value.pNpcs;
            global::System.Collections.Generic.List<global::PlayerSave.ProjectNpc>.Enumerator npcEnumerator;
            for (npcEnumerator = npcs.GetEnumerator(); npcEnumerator.MoveNext(); ) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken npcToken = global::ProtoBuf.ProtoWriter.StartSubItem(npcEnumerator.Current, writer);
                WriteProjectNpc(npcEnumerator.Current, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(npcToken, writer);
            }
            ;
        }
        // The audition stage is a single nested message, not a list: one field-6 header and one
        // length-delimited region, written only when the stage is present.
        if ((value.auditionStage != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken auditionToken = global::ProtoBuf.ProtoWriter.StartSubItem(value.auditionStage, writer);
            WriteProjectStage(value.auditionStage, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(auditionToken, writer);
        }
        // The working stage uses the same WriteProjectStage encoding as the audition stage, under
        // field 7, so the field number is what distinguishes the two stages.
        if ((value.workingStage != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken workingToken = global::ProtoBuf.ProtoWriter.StartSubItem(value.workingStage, writer);
            WriteProjectStage(value.workingStage, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(workingToken, writer);
        }
        // Fields 8 and 9 follow the same skip-if-zero varint rule as id.
        if ((value.roleName != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.roleName, writer);
        }
        if ((value.genreId != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.genreId, writer);
        }
        // The platform string is field 10, the highest known number for ProjectDef. It is skipped
        // when null or empty.
        if (((value.platform != null) 
                    && (value.platform != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.platform, writer);
        }
        // Unknown fields captured by ReadProjectDef are written back here, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a ProjectDef field by field until the sub-message ends, merging into the passed-in
    /// object if one is given. A null input is replaced by a new registered instance on the first
    /// field, or at the end if no fields arrived.
    /// </summary>
    private static global::PlayerSave.ProjectDef ReadProjectDef(global::PlayerSave.ProjectDef value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            switch (fieldNumber) {
                case 1:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created1 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created1, reader);
                        value = created1;
                    }
                    // The null check keeps the current name whenever ReadString yields null.
                    // Otherwise the decoded text replaces it, and the last occurrence of field 1
                    // wins.
                    string nameText = reader.ReadString();
                    if ((nameText != null)) {
                        value.name = nameText;
                    }
                    break;
                case 2:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created2 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created2, reader);
                        value = created2;
                    }
                    // The id is read as a varint int32 and overwrites any earlier value.
                    value.id = reader.ReadInt32();
                    break;
                case 3:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created3 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created3, reader);
                        value = created3;
                    }
                    string nameDescText = reader.ReadString();
                    if ((nameDescText != null)) {
                        value.nameDesc = nameDescText;
                    }
                    break;
                case 4:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created4 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created4, reader);
                        value = created4;
                    }
                    string genreText = reader.ReadString();
                    if ((genreText != null)) {
                        value.genre = genreText;
                    }
                    break;
                case 5:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created5 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created5, reader);
                        value = created5;
                    }
                    global::System.Collections.Generic.List<global::PlayerSave.ProjectNpc> npcs = value.pNpcs;
                    if ((npcs == null)) {
                        npcs = new global::System.Collections.Generic.List<global::PlayerSave.ProjectNpc>();
                    }
                    // The field number is saved so the do-while below keeps consuming consecutive
                    // field-5 headers as further NPC elements.
                    int npcsField = reader.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken npcToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each NPC is decoded into a fresh instance and appended to the local
                        // list, in the order the entries appear in the input.
                        global::PlayerSave.ProjectNpc npc = ReadProjectNpc(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(npcToken, reader);
                        npcs.Add(npc);
                    }
                    while (reader.TryReadFieldHeader(npcsField));
                    break;
                case 6:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created6 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created6, reader);
                        value = created6;
                    }
                    // Unlike the list elements, the existing audition stage is passed to
                    // ReadProjectStage. A partial field-6 message therefore merges into the stage
                    // already held instead of replacing it wholesale.
                    global::PlayerSave.ProjectStage existingAudition = value.auditionStage;
                    global::ProtoBuf.SubItemToken auditionToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::PlayerSave.ProjectStage readAudition = ReadProjectStage(existingAudition, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(auditionToken, reader);
                    global::PlayerSave.ProjectStage auditionStage = readAudition;
                    // The stage is assigned only when ReadProjectStage returns an object, so a
                    // null result never clears a stage that was already set.
                    if ((null != auditionStage)) {
                        value.auditionStage = auditionStage;
                    }
                    break;
                case 7:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created7 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created7, reader);
                        value = created7;
                    }
                    // The working stage is merged the same way as the audition stage: existing
                    // instance in, result assigned back only when non-null.
                    global::PlayerSave.ProjectStage existingWorking = value.workingStage;
                    global::ProtoBuf.SubItemToken workingToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::PlayerSave.ProjectStage readWorking = ReadProjectStage(existingWorking, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(workingToken, reader);
                    global::PlayerSave.ProjectStage workingStage = readWorking;
                    if ((null != workingStage)) {
                        value.workingStage = workingStage;
                    }
                    break;
                case 8:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created8 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created8, reader);
                        value = created8;
                    }
                    // Fields 8 and 9 are plain varint int32 values; a repeat of either field
                    // overwrites the earlier value.
                    value.roleName = reader.ReadInt32();
                    break;
                case 9:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created9 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created9, reader);
                        value = created9;
                    }
                    value.genreId = reader.ReadInt32();
                    break;
                case 10:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef created10 = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(created10, reader);
                        value = created10;
                    }
                    // Platform text follows the same rule as the other strings: a null read leaves
                    // the field untouched.
                    string platformText = reader.ReadString();
                    if ((platformText != null)) {
                        value.platform = platformText;
                    }
                    break;
                // Unrecognised numbers are kept as extension data on the ProjectDef, so
                // WriteProjectDef can emit them again.
                default:
                    if ((value == null)) {
                        global::PlayerSave.ProjectDef createdForExtension = new global::PlayerSave.ProjectDef();
                        global::ProtoBuf.ProtoReader.NoteObject(createdForExtension, reader);
                        value = createdForExtension;
                    }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // An empty nested message still yields a registered ProjectDef, so the caller never
        // receives null from this method.
        if ((value == null)) {
            global::PlayerSave.ProjectDef createdEmpty = new global::PlayerSave.ProjectDef();
            global::ProtoBuf.ProtoReader.NoteObject(createdEmpty, reader);
            value = createdEmpty;
        }
        return value;
    }
    /// <summary>
    /// Writes the fourteen known fields of a ProjectInstanceBasicData in ascending order, choosing
    /// a wire type per value kind: varint for integers and the flag, 64-bit fixed for the double,
    /// 32-bit fixed for the floats, and length-delimited for strings. Each field is skipped when it
    /// is zero, false, null or empty. Retained unknown fields follow last.
    /// </summary>
    private static void WriteProjectInstanceBasicData(global::PlayerSave.ProjectInstanceBasicData value, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact ProjectInstanceBasicData type is accepted; derived instances raise an
        // exception.
        if (((object)(value.GetType())) != ((object)(typeof(global::PlayerSave.ProjectInstanceBasicData))))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PlayerSave.ProjectInstanceBasicData), value.GetType());
        if ((value.uniqueId != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.uniqueId, writer);
        }
        if ((value.stage != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.stage, writer);
        }
        if ((value.lastStartedStage != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.lastStartedStage, writer);
        }
        if (((value.platformType != null) 
                    && (value.platformType != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.platformType, writer);
        }
        // A double is written as 8 raw bytes under the Fixed64 wire type. The test skips 0.0 and
        // also -0.0, since -0.0 compares equal to 0. NaN compares unequal to 0, so it is written.
        if ((value.stageStartedTime != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, writer);
            global::ProtoBuf.ProtoWriter.WriteDouble(value.stageStartedTime, writer);
        }
        // An unsigned varint: a duration of 300 is encoded as the two bytes 0xAC 0x02.
        if ((value.workingStageDuration != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value.workingStageDuration, writer);
        }
        // Floats are written as 4 raw bytes under Fixed32. As with the double, both 0 and -0 are
        // skipped.
        if ((value.performanceRating != ((float)(0)))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value.performanceRating, writer);
        }
        if ((value.targetPerformanceRating != ((float)(0)))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(value.targetPerformanceRating, writer);
        }
        if ((value.auditionBonusThreshold != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.auditionBonusThreshold, writer);
        }
        // The three text fields, 10 to 12, are omitted when null or empty, each with its own field
        // number.
        if (((value.instantTweeterListInfo != null) 
                    && (value.instantTweeterListInfo != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.instantTweeterListInfo, writer);
        }
        if (((value.aboveStyleIntro != null) 
                    && (value.aboveStyleIntro != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.aboveStyleIntro, writer);
        }
        if (((value.belowStyleIntro != null) 
                    && (value.belowStyleIntro != ""))) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(value.belowStyleIntro, writer);
        }
        // Energy used is another skip-if-zero varint int32.
        if ((value.energyUsed != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value.energyUsed, writer);
        }
        // Only a true flag is written, as the varint 1. A false flag leaves no bytes at all.
        if ((value.gotStyleBonus != false)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value.gotStyleBonus, writer);
        }
        // Unknown fields kept from the last read are appended after field 14.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a ProjectInstanceBasicData field by field until the sub-message ends. Each case
    /// reads with the method that matches the type used by WriteProjectInstanceBasicData, and a
    /// null input is replaced by a new registered instance.
    /// </summary>
    private static global::PlayerSave.ProjectInstanceBasicData ReadProjectInstanceBasicData(global::PlayerSave.ProjectInstanceBasicData value, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while (((fieldNumber = reader.ReadFieldHeader()) > 0)) {
            switch (fieldNumber) {
                case 1:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created1 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created1, reader);
                        value = created1;
                    }
                    // Every numeric case overwrites its field directly, so a field repeated in the
                    // input keeps only its last value.
                    value.uniqueId = reader.ReadInt32();
                    break;
                case 2:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created2 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created2, reader);
                        value = created2;
                    }
                    value.stage = reader.ReadInt32();
                    break;
                case 3:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created3 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created3, reader);
                        value = created3;
                    }
                    value.lastStartedStage = reader.ReadInt32();
                    break;
                case 4:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created4 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created4, reader);
                        value = created4;
                    }
                    // A null result from ReadString leaves platformType unchanged; any other text
                    // replaces it.
                    string platformTypeText = reader.ReadString();
                    if ((platformTypeText != null)) {
                        value.platformType = platformTypeText;
                    }
                    break;
                case 5:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created5 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created5, reader);
                        value = created5;
                    }
                    // ReadDouble consumes the 8 bytes written by WriteDouble for field 5.
                    value.stageStartedTime = reader.ReadDouble();
                    break;
                case 6:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created6 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created6, reader);
                        value = created6;
                    }
                    // ReadUInt32 mirrors the unsigned varint written for field 6, so durations
                    // above the int32 range still read back correctly.
                    value.workingStageDuration = reader.ReadUInt32();
                    break;
                case 7:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created7 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created7, reader);
                        value = created7;
                    }
                    // Fields 7 and 8 read the 4-byte floats written under Fixed32.
                    value.performanceRating = reader.ReadSingle();
                    break;
                case 8:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created8 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created8, reader);
                        value = created8;
                    }
                    value.targetPerformanceRating = reader.ReadSingle();
                    break;
                case 9:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created9 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created9, reader);
                        value = created9;
                    }
                    value.auditionBonusThreshold = reader.ReadInt32();
                    break;
                case 10:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created10 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created10, reader);
                        value = created10;
                    }
                    // The three text fields follow the same null check as platformType.
                    string tweeterListText = reader.ReadString();
                    if ((tweeterListText != null)) {
                        value.instantTweeterListInfo = tweeterListText;
                    }
                    break;
                case 11:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created11 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created11, reader);
                        value = created11;
                    }
                    string aboveIntroText = reader.ReadString();
                    if ((aboveIntroText != null)) {
                        value.aboveStyleIntro = aboveIntroText;
                    }
                    break;
                case 12:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created12 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created12, reader);
                        value = created12;
                    }
                    string belowIntroText = reader.ReadString();
                    if ((belowIntroText != null)) {
                        value.belowStyleIntro = belowIntroText;
                    }
                    break;
                case 13:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created13 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created13, reader);
                        value = created13;
                    }
                    value.energyUsed = reader.ReadInt32();
                    break;
                case 14:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData created14 = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(created14, reader);
                        value = created14;
                    }
                    // ReadBoolean decodes the varint flag; the field can only be present when the
                    // writer saw true.
                    value.gotStyleBonus = reader.ReadBoolean();
                    break;
                // Unrecognised numbers are stored as extension data on the instance, so
                // WriteProjectInstanceBasicData can emit them again.
                default:
                    if ((value == null)) {
                        global::PlayerSave.ProjectInstanceBasicData createdForExtension = new global::PlayerSave.ProjectInstanceBasicData();
                        global::ProtoBuf.ProtoReader.NoteObject(createdForExtension, reader);
                        value = createdForExtension;
                    }
                    reader.AppendExtensionData(value);
                    break;
            }
        }
        // A message with no fields still yields a new, registered instance with default values, so
        // the caller never receives null.
        if ((value == null)) {
            global::PlayerSave.ProjectInstanceBasicData createdEmpty = new global::PlayerSave.ProjectInstanceBasicData();
            global::ProtoBuf.ProtoReader.NoteObject(createdEmpty, reader);
            value = createdEmpty;
        }
        return value;
    }
}

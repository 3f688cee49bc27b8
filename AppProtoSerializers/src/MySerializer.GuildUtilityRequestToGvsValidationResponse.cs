public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes a GuildUtilityRequest as protobuf fields 1 to 5, followed by any unknown fields it
    /// has kept. A field is written only when it differs from its default, so a request with every
    /// field at its default produces nothing but the kept extension data.
    /// </summary>
    private static void WriteGuildUtilityRequest(AppProtos.GuildUtilityRequest request, ProtoBuf.ProtoWriter writer) {
        // The type must match exactly. A derived instance is rejected rather than written as the
        // base type, because this writer only emits the base type's fields.
        if (request.GetType() != typeof(AppProtos.GuildUtilityRequest)) {
            ThrowUnexpectedSubtype(typeof(AppProtos.GuildUtilityRequest), request.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = request.payloadSecurity;
        // A nested message is written as a field header with the length-delimited wire type, then
        // StartSubItem, the inner write and EndSubItem. These calls must stay in that order so the
        // writer can frame the nested bytes with their length.
        if (payloadSecurity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string guildName = request.guildName;
        // Null and empty strings are both skipped. On read, an empty guild name and an absent one
        // therefore look the same.
        if (!string.IsNullOrEmpty(guildName)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(guildName, writer);
        }
        int type = (int)request.type;
        // Value 1 is treated as the default and omitted. For example, type 1 writes nothing, while
        // type 5 writes a header for field 3 and then the varint 5.
        if (type != 1) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Only values 1 through 12 are accepted. Anything else, such as 0 or 13, raises an
            // enum exception instead of being written.
            if (type >= 1 && type <= 12) {
                ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, request.type);
            }
        }
        string arg0 = request.arg0;
        if (!string.IsNullOrEmpty(arg0)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(arg0, writer);
        }
        string arg1 = request.arg1;
        if (!string.IsNullOrEmpty(arg1)) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(arg1, writer);
        }
        // Writes back any fields that were read into this object but not recognised, so unknown
        // data survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(request, writer);
    }
    /// <summary>
    /// Merges the fields from the reader into request and returns it. If the caller passes null, a
    /// new instance is returned instead.
    /// </summary>
    private static AppProtos.GuildUtilityRequest ReadGuildUtilityRequest(AppProtos.GuildUtilityRequest request, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns the next field number, and 0 at the end of the current message
        // or sub-item, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The object is created lazily on the first field, so an instance passed in by the
            // caller is reused. NoteObject registers the new object with the reader straight after
            // construction.
            if (request == null) {
                request = new AppProtos.GuildUtilityRequest();
                ProtoBuf.ProtoReader.NoteObject(request, reader);
            }
            string text;
            switch (field) {
                case 1: {
                    // The current nested value is passed in so that ReadPayloadSecurity can merge
                    // into it. The property is only reassigned when a non-null result comes back.
                    AppProtos.PayloadSecurity existing = request.payloadSecurity;
                    // StartSubItem limits the reader to the nested message's bytes. EndSubItem
                    // must follow so that reading returns to the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (payloadSecurity != null) {
                        request.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2:
                    text = reader.ReadString();
                    // A null result leaves the previous guild name unchanged.
                    if (text != null) {
                        request.guildName = text;
                    }
                    break;
                case 3: {
                    int value = reader.ReadInt32();
                    // Mirrors the writer's range of 1 to 12. An out-of-range number, such as 0,
                    // throws instead of storing an undefined OperateType.
                    if (value < 1 || value > 12) {
                        reader.ThrowEnumException(typeof(AppProtos.OperateType), value);
                    }
                    // A repeated field 3 overwrites the earlier value, so the last occurrence
                    // wins.
                    request.type = (AppProtos.OperateType)value;
                    break;
                }
                case 4:
                    text = reader.ReadString();
                    if (text != null) {
                        request.arg0 = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null) {
                        request.arg1 = text;
                    }
                    break;
                // Unrecognised field numbers are stored as extension data on the object; the
                // writer appends them again later.
                default:
                    reader.AppendExtensionData(request);
                    break;
            }
        }
        // Input with no field headers still yields a non-null object, which is created and noted
        // here.
        if (request == null) {
            request = new AppProtos.GuildUtilityRequest();
            ProtoBuf.ProtoReader.NoteObject(request, reader);
        }
        return request;
    }
    /// <summary>
    /// Writes a GuildUtilityResponse in the same pattern as the request: the security sub-message,
    /// the guild sub-message, then retVal, then extension data.
    /// </summary>
    private static void WriteGuildUtilityResponse(AppProtos.GuildUtilityResponse response, ProtoBuf.ProtoWriter writer) {
        if (response.GetType() != typeof(AppProtos.GuildUtilityResponse)) {
            ThrowUnexpectedSubtype(typeof(AppProtos.GuildUtilityResponse), response.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = response.payloadSecurity;
        // One token variable serves both nested writes. Each StartSubItem is closed by its
        // EndSubItem before the next one begins.
        ProtoBuf.SubItemToken token;
        if (payloadSecurity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.Guild guild = response.guild;
        if (guild != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(guild, writer);
            WriteGuild(guild, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int retVal = (int)response.retVal;
        // As with the request's type field, retVal 1 is the omitted default. The accepted range
        // here is 1 to 31.
        if (retVal != 1) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            if (retVal >= 1 && retVal <= 31) {
                ProtoBuf.ProtoWriter.WriteInt32(retVal, writer);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, response.retVal);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
    }
    /// <summary>
    /// Reads a GuildUtilityResponse, merging into response when it is not null, and returns the
    /// filled object.
    /// </summary>
    private static AppProtos.GuildUtilityResponse ReadGuildUtilityResponse(AppProtos.GuildUtilityResponse response, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (response == null) {
                response = new AppProtos.GuildUtilityResponse();
                ProtoBuf.ProtoReader.NoteObject(response, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field) {
                case 1: {
                    AppProtos.PayloadSecurity existing = response.payloadSecurity;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (payloadSecurity != null) {
                        response.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                // Field 2 merges into the guild already held, so if field 2 appears twice the
                // second occurrence is merged into the result of the first rather than replacing
                // it.
                case 2: {
                    AppProtos.Guild existing = response.guild;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.Guild guild = ReadGuild(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (guild != null) {
                        response.guild = guild;
                    }
                    break;
                }
                case 3: {
                    int value = reader.ReadInt32();
                    // The range 1 to 31 must match the writer. If only one side were widened,
                    // values that one side accepts would be rejected by the other.
                    if (value < 1 || value > 31) {
                        reader.ThrowEnumException(typeof(AppProtos.GuildCode), value);
                    }
                    response.retVal = (AppProtos.GuildCode)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(response);
                    break;
            }
        }
        if (response == null) {
            response = new AppProtos.GuildUtilityResponse();
            ProtoBuf.ProtoReader.NoteObject(response, reader);
        }
        return response;
    }
    /// <summary>
    /// Writes a GvsValidationRequest: payload security under field 1, the App Store request under
    /// field 2 and the Google Play request under field 3. Each is written whenever it is non-null,
    /// and nothing here stops both store requests from being present.
    /// </summary>
    private static void WriteGvsValidationRequest(AppProtos.GvsValidationRequest request, ProtoBuf.ProtoWriter writer) {
        if (request.GetType() != typeof(AppProtos.GvsValidationRequest)) {
            ThrowUnexpectedSubtype(typeof(AppProtos.GvsValidationRequest), request.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = request.payloadSecurity;
        ProtoBuf.SubItemToken token;
        if (payloadSecurity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Each store request is framed as its own sub-message by the matching writer method. Both
        // reuse the shared token variable.
        AppProtos.AppstoreIapValidationRequest appstoreRequest = request.appstoreIapValidationRequest;
        if (appstoreRequest != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(appstoreRequest, writer);
            WriteAppstoreIapValidationRequest(appstoreRequest, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        AppProtos.GoogleplayIapValidationRequest googleplayRequest = request.googleplayIapValidationRequest;
        if (googleplayRequest != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(googleplayRequest, writer);
            WriteGoogleplayIapValidationRequest(googleplayRequest, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(request, writer);
    }
    /// <summary>
    /// Reads a GvsValidationRequest field by field, creating it on demand. Each nested request is
    /// merged into any instance already present.
    /// </summary>
    private static AppProtos.GvsValidationRequest ReadGvsValidationRequest(AppProtos.GvsValidationRequest request, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (request == null) {
                request = new AppProtos.GvsValidationRequest();
                ProtoBuf.ProtoReader.NoteObject(request, reader);
            }
            ProtoBuf.SubItemToken token;
            switch (field) {
                case 1: {
                    AppProtos.PayloadSecurity existing = request.payloadSecurity;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (payloadSecurity != null) {
                        request.payloadSecurity = payloadSecurity;
                    }
                    break;
                }
                case 2: {
                    AppProtos.AppstoreIapValidationRequest existing = request.appstoreIapValidationRequest;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // When an appstore request is already set, it is passed in so the nested
                    // reader can merge into it. The property is replaced only by a non-null
                    // result.
                    AppProtos.AppstoreIapValidationRequest appstoreRequest = ReadAppstoreIapValidationRequest(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (appstoreRequest != null) {
                        request.appstoreIapValidationRequest = appstoreRequest;
                    }
                    break;
                }
                case 3: {
                    AppProtos.GoogleplayIapValidationRequest existing = request.googleplayIapValidationRequest;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Handled like field 2, but for the Google Play request. Setting one store
                    // request here does not clear the other.
                    AppProtos.GoogleplayIapValidationRequest googleplayRequest = ReadGoogleplayIapValidationRequest(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (googleplayRequest != null) {
                        request.googleplayIapValidationRequest = googleplayRequest;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(request);
                    break;
            }
        }
        if (request == null) {
            request = new AppProtos.GvsValidationRequest();
            ProtoBuf.ProtoReader.NoteObject(request, reader);
        }
        return request;
    }
    /// <summary>
    /// Writes a GvsValidationResponse: two nested messages, then a boolean, an enum code and two
    /// int64 amounts, each skipped when at its default, then extension data.
    /// </summary>
    private static void WriteGvsValidationResponse(AppProtos.GvsValidationResponse response, ProtoBuf.ProtoWriter writer) {
        if (response.GetType() != typeof(AppProtos.GvsValidationResponse)) {
            ThrowUnexpectedSubtype(typeof(AppProtos.GvsValidationResponse), response.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = response.payloadSecurity;
        ProtoBuf.SubItemToken token;
        if (payloadSecurity != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
            WritePayloadSecurity(payloadSecurity, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // The error sub-message is written whenever it is non-null, whatever the value of success.
        AppProtos.Error error = response.error;
        if (error != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
            WriteError(error, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        bool success = response.success;
        // A boolean is written only when true. False is the default and is omitted, so a reader
        // that sees no field 3 keeps whatever value the object already has.
        if (success) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(success, writer);
        }
        int gvsErrorCode = (int)response.gvsErrorCode;
        // A gvsErrorCode of 1 is the omitted default. Values 2 to 13 are written as varints, and
        // values outside 1 to 13 throw an enum exception.
        if (gvsErrorCode != 1) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            if (gvsErrorCode >= 1 && gvsErrorCode <= 13) {
                ProtoBuf.ProtoWriter.WriteInt32(gvsErrorCode, writer);
            } else {
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, response.gvsErrorCode);
            }
        }
        long hardCurrency = response.hardCurrency;
        // A currency amount of zero is skipped. Non-zero amounts, negatives included, are written
        // as int64 varints; a negative value takes the full ten bytes under standard protobuf
        // encoding.
        if (hardCurrency != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(hardCurrency, writer);
        }
        long softCurrency = response.softCurrency;
        // Follows the same zero-skipping rule as hardCurrency, using field number 6.
        if (softCurrency != 0L) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(softCurrency, writer);
        }
        // Kept unknown fields go last, after all known fields, mirroring the other three writers
        // in this class.
        ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
    }
}

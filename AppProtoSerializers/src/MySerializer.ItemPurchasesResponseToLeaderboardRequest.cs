public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
	
	/// <summary>
	/// Merges one ItemPurchasesResponse message from reader into obj and returns it.
	/// ReadFieldHeader returns a field number until the current message or sub-item ends, then
	/// returns 0 and the loop stops. Fields may arrive in any order, and a repeated scalar field is
	/// overwritten by its last occurrence. Pass null to get a fresh object, or pass an existing one
	/// to merge into it.
	/// </summary>
	private static AppProtos.ItemPurchasesResponse ReadItemPurchasesResponse(AppProtos.ItemPurchasesResponse obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					// The instance is created inside each case, so it appears only once a field is
					// seen. NoteObject registers it with the reader right after construction,
					// before any nested content is read.
					if (obj == null) {
						AppProtos.ItemPurchasesResponse created = new AppProtos.ItemPurchasesResponse();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The current payloadSecurity is passed to ReadPayloadSecurity, so a second
					// field 1 is read into that same target instead of starting from nothing.
					AppProtos.PayloadSecurity _tmp_payloadSecurity = obj.payloadSecurity;;
					// StartSubItem reads the length prefix and limits the reader to that span.
					// EndSubItem with the same token restores the outer limit. The pair must stay
					// balanced for the outer loop to resume at the right byte.
					ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity tmp = ReadPayloadSecurity(_tmp_payloadSecurity, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_payloadSecurity_token, reader);
					AppProtos.PayloadSecurity val = tmp;
					// A null result keeps the existing payloadSecurity rather than clearing it.
					if (val != null) {
						obj.payloadSecurity = val;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.ItemPurchasesResponse created = new AppProtos.ItemPurchasesResponse();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					AppProtos.Error _tmp_error = obj.error;;
					ProtoBuf.SubItemToken _tmp_error_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The existing error object is the merge target, in the same way as
					// payloadSecurity in field 1.
					AppProtos.Error tmp = ReadError(_tmp_error, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_error_token, reader);
					AppProtos.Error val = tmp;
					if (val != null) {
						obj.error = val;
					}
					break;
				}
				case 3: {
					if (obj == null) {
						AppProtos.ItemPurchasesResponse created = new AppProtos.ItemPurchasesResponse();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The boolean is read from a varint, and the last field 3 on the wire wins.
					bool tmp = reader.ReadBoolean();
					obj.success = tmp;
					break;
				}
				case 4: {
					if (obj == null) {
						AppProtos.ItemPurchasesResponse tmp = new AppProtos.ItemPurchasesResponse();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Elements are appended to the list taken from obj.currencies, so merging into
					// a response that already holds a list adds to it rather than replacing it.
					System.Collections.Generic.List<AppProtos.Currency> _tmp_currencies = obj.currencies;
					if ((_tmp_currencies == null)) {
						_tmp_currencies = new System.Collections.Generic.List<AppProtos.Currency>();
					}
					// The field number is saved so the do-while can keep consuming consecutive
					// unpacked entries of field 4. TryReadFieldHeader consumes the next header
					// only when it matches. For fields 4, 4, 4, 3 this reads three currencies, and
					// the outer loop then handles field 3.
					int _tmp_fieldNumber = reader.FieldNumber;;
					do {
						System.Collections.Generic.List<AppProtos.Currency> list = _tmp_currencies;
						ProtoBuf.SubItemToken _tmp_token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// Each element is read with a null target, so no existing element is
						// reused as a merge target.
						AppProtos.Currency item = ReadCurrency(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(_tmp_token, reader);
						list.Add(item);
					} while (reader.TryReadFieldHeader(_tmp_fieldNumber));
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.ItemPurchasesResponse tmp = new AppProtos.ItemPurchasesResponse();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// Unknown field numbers are kept as extension data on obj instead of being
					// dropped.
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		// An empty message, whose first header is already 0, still returns a new registered
		// instance rather than null.
		if (obj == null) {
			AppProtos.ItemPurchasesResponse tmp = new AppProtos.ItemPurchasesResponse();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes the fields of an ItemQuantity in ascending field number, skipping each one that holds
	/// its default so the default costs no bytes on the wire. obj must be non-null, because GetType
	/// is called on it first.
	/// </summary>
	private static void WriteItemQuantity(AppProtos.ItemQuantity obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. A derived instance is rejected through
		// ThrowUnexpectedSubtype instead of being written as its base.
		if (obj.GetType() != typeof(AppProtos.ItemQuantity))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemQuantity), obj.GetType());
		}
		string tmp_itemId = obj.itemId;
		// Both null and the empty string are left off the wire. On read, either one leaves itemId
		// as the target instance holds it.
		if ((tmp_itemId == null)) {
		}
		else if (!(tmp_itemId == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp_itemId, writer);
		}
		int tmp_quantity = obj.quantity;
		// The omitted default for quantity is 1, not 0. A quantity of 1 is skipped, while 0 is
		// written explicitly as field 2. A reader that sees no field 2 keeps whatever quantity its
		// instance starts with, so that starting value must agree with this check for a round trip
		// to be exact.
		if ((tmp_quantity != 1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_quantity, writer);
		}
		int tmp_npc = obj.npc;
		// npc uses -1 as its omitted default, so any other value, including 0, is written.
		// WriteInt32 encodes a negative value such as -5 as a ten-byte varint.
		if ((tmp_npc != -1)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_npc, writer);
		}
		// Unknown fields captured during an earlier read are appended after the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Counterpart of WriteItemQuantity. Fields 1 to 3 fill itemId, quantity and npc, and any other
	/// field goes to extension data. Absent fields are not reset, so a missing field 2 leaves
	/// quantity at the instance's current value rather than the writer's omitted default of 1.
	/// </summary>
	private static AppProtos.ItemQuantity ReadItemQuantity(AppProtos.ItemQuantity obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					if (obj == null) {
						AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string tmp = reader.ReadString();
					// A null string from the reader does not clear an existing itemId.
					if (tmp != null) {
						obj.itemId = tmp;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The value is read as an int32 varint, matching WriteInt32 on the write side.
					int tmp = reader.ReadInt32();
					obj.quantity = tmp;
					break;
				}
				case 3: {
					if (obj == null) {
						AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int tmp = reader.ReadInt32();
					obj.npc = tmp;
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.ItemQuantity tmp = new AppProtos.ItemQuantity();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == null) {
			AppProtos.ItemQuantity tmp = new AppProtos.ItemQuantity();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes a JoinGuildRequest as field 1, a nested PayloadSecurity message, and field 2, the
	/// name string, then any extension data.
	/// </summary>
	private static void WriteJoinGuildRequest(AppProtos.JoinGuildRequest obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AppProtos.JoinGuildRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.JoinGuildRequest), obj.GetType());
		}
		AppProtos.PayloadSecurity tmp_payloadSecurity = obj.payloadSecurity;
		if ((tmp_payloadSecurity == null)) {
		}
		else {
			// The header uses WireType.String because a sub-message is length-prefixed.
			// StartSubItem opens the length-delimited block, WritePayloadSecurity fills its body,
			// and EndSubItem completes the length.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoWriter.StartSubItem(tmp_payloadSecurity, writer);
			WritePayloadSecurity(tmp_payloadSecurity, writer);
			ProtoBuf.ProtoWriter.EndSubItem(_tmp_payloadSecurity_token, writer);
		}
		string tmp_name = obj.name;
		// A null or empty name is left off the wire.
		if ((tmp_name == null)) {
		}
		else if (!(tmp_name == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp_name, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads a JoinGuildRequest. Field 1 is read into the existing payloadSecurity, field 2
	/// replaces name when non-null, and any other field is kept as extension data.
	/// </summary>
	private static AppProtos.JoinGuildRequest ReadJoinGuildRequest(AppProtos.JoinGuildRequest obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					if (obj == null) {
						AppProtos.JoinGuildRequest created = new AppProtos.JoinGuildRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					AppProtos.PayloadSecurity _tmp_payloadSecurity = obj.payloadSecurity;;
					ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity tmp = ReadPayloadSecurity(_tmp_payloadSecurity, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_payloadSecurity_token, reader);
					AppProtos.PayloadSecurity val = tmp;
					if (val != null) {
						obj.payloadSecurity = val;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.JoinGuildRequest created = new AppProtos.JoinGuildRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string tmp = reader.ReadString();
					if (tmp != null) {
						obj.name = tmp;
					}
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.JoinGuildRequest tmp = new AppProtos.JoinGuildRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == null) {
			AppProtos.JoinGuildRequest tmp = new AppProtos.JoinGuildRequest();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes payloadSecurity, guild and the retVal status code in field order. The two nested
	/// fields are written only when non-null, and retVal only when it is not SUCCESS.
	/// </summary>
	private static void WriteJoinGuildResponse(AppProtos.JoinGuildResponse obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AppProtos.JoinGuildResponse))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.JoinGuildResponse), obj.GetType());
		}
		AppProtos.PayloadSecurity tmp_payloadSecurity = obj.payloadSecurity;
		// One token serves both sub-items, because each StartSubItem is closed by its EndSubItem
		// before the next one begins.
		ProtoBuf.SubItemToken token;
		if ((tmp_payloadSecurity == null)) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp_payloadSecurity, writer);
			WritePayloadSecurity(tmp_payloadSecurity, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// guild is nested the same way as payloadSecurity, under field 2. A null guild is omitted,
		// and reading then leaves obj.guild unchanged.
		AppProtos.Guild tmp_guild = obj.guild;
		if ((tmp_guild == null)) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			token = ProtoBuf.ProtoWriter.StartSubItem(tmp_guild, writer);
			WriteGuild(tmp_guild, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		AppProtos.GuildCode tmp_retVal = obj.retVal;
		// SUCCESS is the default and is never written. A response without field 3 leaves retVal as
		// the reader's target instance already holds it.
		if ((tmp_retVal != AppProtos.GuildCode.SUCCESS)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			AppProtos.GuildCode tmp = tmp_retVal;
			// The wire numbers 1 to 31 are part of the format. Reordering or renumbering GuildCode
			// members must not change this mapping, or peers will misread the status. For example,
			// TARGET_USER_NOT_IN_GUILD always goes out as 12.
			switch (tmp)
			{
				
				case AppProtos.GuildCode.SUCCESS: {
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				}
				
				case AppProtos.GuildCode.UNKNOW_REQ: {
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				}
				
				case AppProtos.GuildCode.ILLEGAL: {
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				}
				
				case AppProtos.GuildCode.ALREADY_EXIST: {
					ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				}
				
				case AppProtos.GuildCode.ALREADY_IN_GUILD: {
					ProtoBuf.ProtoWriter.WriteInt32(5, writer);
					break;
				}
				
				case AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER: {
					ProtoBuf.ProtoWriter.WriteInt32(6, writer);
					break;
				}
				
				case AppProtos.GuildCode.GUILD_NOT_EXIST: {
					ProtoBuf.ProtoWriter.WriteInt32(7, writer);
					break;
				}
				
				case AppProtos.GuildCode.WAIT_FOR_APPROVED: {
					ProtoBuf.ProtoWriter.WriteInt32(8, writer);
					break;
				}
				
				case AppProtos.GuildCode.NOT_IN_GUILD: {
					ProtoBuf.ProtoWriter.WriteInt32(9, writer);
					break;
				}
				
				case AppProtos.GuildCode.INVALID_GUILD_NAME: {
					ProtoBuf.ProtoWriter.WriteInt32(10, writer);
					break;
				}
				
				case AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER: {
					ProtoBuf.ProtoWriter.WriteInt32(11, writer);
					break;
				}
				
				case AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD: {
					ProtoBuf.ProtoWriter.WriteInt32(12, writer);
					break;
				}
				
				case AppProtos.GuildCode.NOT_IN_APPLICATION: {
					ProtoBuf.ProtoWriter.WriteInt32(13, writer);
					break;
				}
				
				case AppProtos.GuildCode.INVALID_APPLICATION: {
					ProtoBuf.ProtoWriter.WriteInt32(14, writer);
					break;
				}
				
				case AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT: {
					ProtoBuf.ProtoWriter.WriteInt32(15, writer);
					break;
				}
				
				case AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED: {
					ProtoBuf.ProtoWriter.WriteInt32(16, writer);
					break;
				}
				
				case AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED: {
					ProtoBuf.ProtoWriter.WriteInt32(17, writer);
					break;
				}
				
				case AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED: {
					ProtoBuf.ProtoWriter.WriteInt32(18, writer);
					break;
				}
				
				case AppProtos.GuildCode.NEED_UPDATE: {
					ProtoBuf.ProtoWriter.WriteInt32(19, writer);
					break;
				}
				
				case AppProtos.GuildCode.NO_UPDATE: {
					ProtoBuf.ProtoWriter.WriteInt32(20, writer);
					break;
				}
				
				case AppProtos.GuildCode.IS_BANNED: {
					ProtoBuf.ProtoWriter.WriteInt32(21, writer);
					break;
				}
				
				case AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD: {
					ProtoBuf.ProtoWriter.WriteInt32(22, writer);
					break;
				}
				
				case AppProtos.GuildCode.GUILD_IS_FULL: {
					ProtoBuf.ProtoWriter.WriteInt32(23, writer);
					break;
				}
				
				case AppProtos.GuildCode.SERVER_IS_BUSY: {
					ProtoBuf.ProtoWriter.WriteInt32(24, writer);
					break;
				}
				
				case AppProtos.GuildCode.PROJECT_ID_INVALID: {
					ProtoBuf.ProtoWriter.WriteInt32(25, writer);
					break;
				}
				
				case AppProtos.GuildCode.PROJECT_NOT_EXIST: {
					ProtoBuf.ProtoWriter.WriteInt32(26, writer);
					break;
				}
				
				case AppProtos.GuildCode.PROJECT_IS_FULL: {
					ProtoBuf.ProtoWriter.WriteInt32(27, writer);
					break;
				}
				
				case AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS: {
					ProtoBuf.ProtoWriter.WriteInt32(28, writer);
					break;
				}
				
				case AppProtos.GuildCode.PROGRESS_INVALID: {
					ProtoBuf.ProtoWriter.WriteInt32(29, writer);
					break;
				}
				
				case AppProtos.GuildCode.NOT_IN_PROJECT: {
					ProtoBuf.ProtoWriter.WriteInt32(30, writer);
					break;
				}
				
				case AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE: {
					ProtoBuf.ProtoWriter.WriteInt32(31, writer);
					break;
				}
				
				default: {
					// A GuildCode value outside the 31 listed members, such as one cast from an
					// arbitrary int, goes to ThrowEnumException rather than being written as a raw
					// number.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp);
					break;
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads a JoinGuildResponse. Field 3 is translated from its wire number back to a GuildCode
	/// through the same 1-to-31 table that WriteJoinGuildResponse uses.
	/// </summary>
	private static AppProtos.JoinGuildResponse ReadJoinGuildResponse(AppProtos.JoinGuildResponse obj, ProtoBuf.ProtoReader reader)
	{
		// Holds the decoded status between the switch and the assignment to obj.retVal. It reaches
		// obj only after field 3 has set it.
		AppProtos.GuildCode tmp_retVal = default(AppProtos.GuildCode);
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					if (obj == null) {
						AppProtos.JoinGuildResponse created = new AppProtos.JoinGuildResponse();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					AppProtos.PayloadSecurity _tmp_payloadSecurity = obj.payloadSecurity;;
					ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity tmp = ReadPayloadSecurity(_tmp_payloadSecurity, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_payloadSecurity_token, reader);
					AppProtos.PayloadSecurity val = tmp;
					if (val != null) {
						obj.payloadSecurity = val;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.JoinGuildResponse created = new AppProtos.JoinGuildResponse();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					AppProtos.Guild _tmp_guild = obj.guild;;
					ProtoBuf.SubItemToken _tmp_guild_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The existing guild is passed to ReadGuild, so a repeated field 2 is read
					// into the same target object.
					AppProtos.Guild tmp = ReadGuild(_tmp_guild, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_guild_token, reader);
					AppProtos.Guild val = tmp;
					if (val != null) {
						obj.guild = val;
					}
					break;
				}
				case 3: {
					if (obj == null) {
						AppProtos.JoinGuildResponse tmp = new AppProtos.JoinGuildResponse();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					// The wire value is matched by number, not cast, so a wire 12 becomes
					// TARGET_USER_NOT_IN_GUILD whatever that member's underlying value is.
					int value = reader.ReadInt32();
					switch (value)
					{
						
						// An explicit 1 is accepted and sets SUCCESS, although
						// WriteJoinGuildResponse never emits SUCCESS.
						case 1: {
							tmp_retVal = AppProtos.GuildCode.SUCCESS;
							break;
						}
						
						case 2: {
							tmp_retVal = AppProtos.GuildCode.UNKNOW_REQ;
							break;
						}
						
						case 3: {
							tmp_retVal = AppProtos.GuildCode.ILLEGAL;
							break;
						}
						
						case 4: {
							tmp_retVal = AppProtos.GuildCode.ALREADY_EXIST;
							break;
						}
						
						case 5: {
							tmp_retVal = AppProtos.GuildCode.ALREADY_IN_GUILD;
							break;
						}
						
						case 6: {
							tmp_retVal = AppProtos.GuildCode.CAN_NOT_FIND_CUR_USER;
							break;
						}
						
						case 7: {
							tmp_retVal = AppProtos.GuildCode.GUILD_NOT_EXIST;
							break;
						}
						
						case 8: {
							tmp_retVal = AppProtos.GuildCode.WAIT_FOR_APPROVED;
							break;
						}
						
						case 9: {
							tmp_retVal = AppProtos.GuildCode.NOT_IN_GUILD;
							break;
						}
						
						case 10: {
							tmp_retVal = AppProtos.GuildCode.INVALID_GUILD_NAME;
							break;
						}
						
						case 11: {
							tmp_retVal = AppProtos.GuildCode.CAN_NOT_FIND_TARGET_USER;
							break;
						}
						
						case 12: {
							tmp_retVal = AppProtos.GuildCode.TARGET_USER_NOT_IN_GUILD;
							break;
						}
						
						case 13: {
							tmp_retVal = AppProtos.GuildCode.NOT_IN_APPLICATION;
							break;
						}
						
						case 14: {
							tmp_retVal = AppProtos.GuildCode.INVALID_APPLICATION;
							break;
						}
						
						case 15: {
							tmp_retVal = AppProtos.GuildCode.ONLY_MEMBER_CAN_BE_KICKED_OUT;
							break;
						}
						
						case 16: {
							tmp_retVal = AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_PROMOTED;
							break;
						}
						
						case 17: {
							tmp_retVal = AppProtos.GuildCode.FOUNDER_CAN_NOT_BE_DEMOTED;
							break;
						}
						
						case 18: {
							tmp_retVal = AppProtos.GuildCode.MEMBER_CAN_NOT_BE_DEMOTED;
							break;
						}
						
						case 19: {
							tmp_retVal = AppProtos.GuildCode.NEED_UPDATE;
							break;
						}
						
						case 20: {
							tmp_retVal = AppProtos.GuildCode.NO_UPDATE;
							break;
						}
						
						case 21: {
							tmp_retVal = AppProtos.GuildCode.IS_BANNED;
							break;
						}
						
						case 22: {
							tmp_retVal = AppProtos.GuildCode.TARGET_USER_ALREADY_IN_GUILD;
							break;
						}
						
						case 23: {
							tmp_retVal = AppProtos.GuildCode.GUILD_IS_FULL;
							break;
						}
						
						case 24: {
							tmp_retVal = AppProtos.GuildCode.SERVER_IS_BUSY;
							break;
						}
						
						case 25: {
							tmp_retVal = AppProtos.GuildCode.PROJECT_ID_INVALID;
							break;
						}
						
						case 26: {
							tmp_retVal = AppProtos.GuildCode.PROJECT_NOT_EXIST;
							break;
						}
						
						case 27: {
							tmp_retVal = AppProtos.GuildCode.PROJECT_IS_FULL;
							break;
						}
						
						case 28: {
							tmp_retVal = AppProtos.GuildCode.CAN_NOT_JOIN_MORE_PROJECTS;
							break;
						}
						
						case 29: {
							tmp_retVal = AppProtos.GuildCode.PROGRESS_INVALID;
							break;
						}
						
						case 30: {
							tmp_retVal = AppProtos.GuildCode.NOT_IN_PROJECT;
							break;
						}
						
						case 31: {
							tmp_retVal = AppProtos.GuildCode.PROGRESS_OUT_OF_RANGE;
							break;
						}
						
						default: {
							// A number outside 1 to 31, including 0, goes to ThrowEnumException
							// instead of being stored as an undefined GuildCode.
							reader.ThrowEnumException(typeof(AppProtos.GuildCode), value);
							break;
						}
					}
					;
					{
						AppProtos.GuildCode val = tmp_retVal;
						// A later field 3 overwrites an earlier one, so the last status on the
						// wire wins.
						obj.retVal = val;
					}
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.JoinGuildResponse tmp = new AppProtos.JoinGuildResponse();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == null) {
			AppProtos.JoinGuildResponse tmp = new AppProtos.JoinGuildResponse();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes one leaderboard entry: the albumId string, the score as a double, and rank and
	/// voteCounter as varints. Each is skipped when it is empty or zero.
	/// </summary>
	private static void WriteLeaderboardEntry(AppProtos.LeaderboardEntry obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AppProtos.LeaderboardEntry))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.LeaderboardEntry), obj.GetType());
		}
		string tmp_albumId = obj.albumId;
		if ((tmp_albumId == null)) {
		}
		else if (!(tmp_albumId == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp_albumId, writer);
		}
		double tmp_score = obj.score;
		// Zero scores are omitted. Because -0.0 equals 0 it is omitted too, and the reader then
		// keeps the instance's own value. NaN compares unequal to 0, so it is written.
		if ((tmp_score != 0)) {
			// A double always uses the Fixed64 wire type, which is one header byte plus eight
			// value bytes. For example, a score of 1.5 takes nine bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
			ProtoBuf.ProtoWriter.WriteDouble(tmp_score, writer);
		}
		int tmp_rank = obj.rank;
		// A rank of 0 is treated as unset, so on read it cannot be told apart from a missing rank.
		if ((tmp_rank != 0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_rank, writer);
		}
		int tmp_voteCounter = obj.voteCounter;
		if ((tmp_voteCounter != 0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_voteCounter, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads the four entry fields back. ReadDouble pairs with the Fixed64 write of field 2, and
	/// absent fields leave the instance's values untouched.
	/// </summary>
	private static AppProtos.LeaderboardEntry ReadLeaderboardEntry(AppProtos.LeaderboardEntry obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					if (obj == null) {
						AppProtos.LeaderboardEntry created = new AppProtos.LeaderboardEntry();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string tmp = reader.ReadString();
					if (tmp != null) {
						obj.albumId = tmp;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.LeaderboardEntry created = new AppProtos.LeaderboardEntry();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					double tmp = reader.ReadDouble();
					obj.score = tmp;
					break;
				}
				case 3: {
					if (obj == null) {
						AppProtos.LeaderboardEntry created = new AppProtos.LeaderboardEntry();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int tmp = reader.ReadInt32();
					obj.rank = tmp;
					break;
				}
				case 4: {
					if (obj == null) {
						AppProtos.LeaderboardEntry created = new AppProtos.LeaderboardEntry();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int tmp = reader.ReadInt32();
					obj.voteCounter = tmp;
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.LeaderboardEntry tmp = new AppProtos.LeaderboardEntry();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		if (obj == null) {
			AppProtos.LeaderboardEntry tmp = new AppProtos.LeaderboardEntry();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes a page request. payloadSecurity is nested and written only when non-null, key is
	/// skipped when null or empty, and beginIndex and pageSize are skipped at 0. A request for
	/// index 0 with page size 20 therefore writes field 4 but no field 3.
	/// </summary>
	private static void WriteLeaderboardRequest(AppProtos.LeaderboardRequest obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(AppProtos.LeaderboardRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.LeaderboardRequest), obj.GetType());
		}
		AppProtos.PayloadSecurity tmp_payloadSecurity = obj.payloadSecurity;
		if ((tmp_payloadSecurity == null)) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoWriter.StartSubItem(tmp_payloadSecurity, writer);
			WritePayloadSecurity(tmp_payloadSecurity, writer);
			ProtoBuf.ProtoWriter.EndSubItem(_tmp_payloadSecurity_token, writer);
		}
		string tmp_key = obj.key;
		if ((tmp_key == null)) {
		}
		else if (!(tmp_key == "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmp_key, writer);
		}
		int tmp_beginIndex = obj.beginIndex;
		if ((tmp_beginIndex != 0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_beginIndex, writer);
		}
		int tmp_pageSize = obj.pageSize;
		if ((tmp_pageSize != 0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmp_pageSize, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	
	/// <summary>
	/// Reads a LeaderboardRequest. A missing field 3 or 4 leaves beginIndex or pageSize as the
	/// target already holds it, which is what a request written with 0 in that field produces.
	/// </summary>
	private static AppProtos.LeaderboardRequest ReadLeaderboardRequest(AppProtos.LeaderboardRequest obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			
			switch (num) {
				case 1: {
					if (obj == null) {
						AppProtos.LeaderboardRequest created = new AppProtos.LeaderboardRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					AppProtos.PayloadSecurity _tmp_payloadSecurity = obj.payloadSecurity;;
					ProtoBuf.SubItemToken _tmp_payloadSecurity_token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity tmp = ReadPayloadSecurity(_tmp_payloadSecurity, reader);
					ProtoBuf.ProtoReader.EndSubItem(_tmp_payloadSecurity_token, reader);
					AppProtos.PayloadSecurity val = tmp;
					if (val != null) {
						obj.payloadSecurity = val;
					}
					break;
				}
				case 2: {
					if (obj == null) {
						AppProtos.LeaderboardRequest created = new AppProtos.LeaderboardRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string tmp = reader.ReadString();
					if (tmp != null) {
						obj.key = tmp;
					}
					break;
				}
				case 3: {
					if (obj == null) {
						AppProtos.LeaderboardRequest created = new AppProtos.LeaderboardRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The value is read as a signed int32 varint, so a negative beginIndex written
					// by WriteInt32 reads back unchanged.
					int tmp = reader.ReadInt32();
					obj.beginIndex = tmp;
					break;
				}
				case 4: {
					if (obj == null) {
						AppProtos.LeaderboardRequest created = new AppProtos.LeaderboardRequest();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int tmp = reader.ReadInt32();
					obj.pageSize = tmp;
					break;
				}
				default: {
					if (obj == null) {
						AppProtos.LeaderboardRequest tmp = new AppProtos.LeaderboardRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp, reader);
						obj = tmp;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
		}
		// Guarantees a non-null result even when the message carries no fields at all.
		if (obj == null) {
			AppProtos.LeaderboardRequest tmp = new AppProtos.LeaderboardRequest();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
}

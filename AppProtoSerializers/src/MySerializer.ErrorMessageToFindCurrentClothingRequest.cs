/*
 * Converts the app's protocol messages and enums to and from protobuf wire format by hand, as
 * private static helpers on a partial TypeModel. Each Write method emits a message's fields in
 * ascending field-number order into a ProtoWriter. Nested messages sit between StartSubItem and
 * EndSubItem tokens and are delegated to other helpers such as WritePayloadSecurity, WriteError,
 * WriteAlbum and WriteZenmetorIdClothing. Each Read method loops over field headers from a
 * ProtoReader, dispatches on the field number and creates the target object on the first field it
 * sees, registering it with NoteObject. Fields a reader does not recognise are kept as extension
 * data, which the matching writer appends after its known fields. The enum helpers translate
 * between members and fixed wire numbers starting at 1.
 */
using ProtoBuf.Meta;
using ProtoBuf;

using System;
using System.Collections.Generic;

using AppProtos;
using ErrorMessage = AppProtos.Error.ErrorMessage;


public sealed partial class MySerializer : TypeModel {
	


	/// <summary>
	/// Writes the enum as its own varint field 1, using a fixed table of wire numbers from 1 to 20.
	/// The wire number comes from this table, not from the member's underlying C# value, so
	/// ReadErrorMessage must keep the same table for a round trip to work.
	/// </summary>
	private static void WriteErrorMessage(ErrorMessage obj, ProtoWriter dest){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// The chain is checked top to bottom, so NO_INTERNET, for example, falls through six
		// comparisons and is written as 7. Any member not listed here reaches ThrowEnumException
		// instead of being written.
		if(obj == ErrorMessage.MINOR_ERROR) { ProtoWriter.WriteInt32(1, dest); }
		else if(obj == ErrorMessage.MAJOR_ERROR) { ProtoWriter.WriteInt32(2, dest); }
		else if(obj == ErrorMessage.V2I_FAIL) { ProtoWriter.WriteInt32(3, dest); }
		else if(obj == ErrorMessage.I2V_FAIL) { ProtoWriter.WriteInt32(4, dest); }
		else if(obj == ErrorMessage.NO_IMAGE_PROCESSING) { ProtoWriter.WriteInt32(5, dest); }
		else if(obj == ErrorMessage.NETWORK_REQ) { ProtoWriter.WriteInt32(6, dest); }
		else if(obj == ErrorMessage.NO_INTERNET) { ProtoWriter.WriteInt32(7, dest); }
		else if(obj == ErrorMessage.BODY_DETECTION_FAIL) { ProtoWriter.WriteInt32(8, dest); }
		else if(obj == ErrorMessage.FASHION_CHECK_FAIL) { ProtoWriter.WriteInt32(9, dest); }
		else if(obj == ErrorMessage.SEMANTIC_FAIL) { ProtoWriter.WriteInt32(10, dest); }
		else if(obj == ErrorMessage.POSE_ESTIMATON_FAIL) { ProtoWriter.WriteInt32(11, dest); }
		else if(obj == ErrorMessage.FIND_AVATAR_FAIL) { ProtoWriter.WriteInt32(12, dest); }
		else if(obj == ErrorMessage.FIND_CLOTHING_FROM_GLUID_FAIL) { ProtoWriter.WriteInt32(13, dest); }
		else if(obj == ErrorMessage.NO_VIDEO_PROCESSING) { ProtoWriter.WriteInt32(14, dest); }
		else if(obj == ErrorMessage.NO_AVATAR_PROCESSING) { ProtoWriter.WriteInt32(15, dest); }
		else if(obj == ErrorMessage.TRYON_PROCESSING_FAIL) { ProtoWriter.WriteInt32(16, dest); }
		else if(obj == ErrorMessage.DB_API_FAIL) { ProtoWriter.WriteInt32(17, dest); }
		else if(obj == ErrorMessage.MAKE_VIDEO_FAIL) { ProtoWriter.WriteInt32(18, dest); }
		else if(obj == ErrorMessage.EXHIBITION_VIDEO_PROCESSING) { ProtoWriter.WriteInt32(19, dest); }
		else if(obj == ErrorMessage.GENERATE_FAIL) { ProtoWriter.WriteInt32(20, dest); }
		else ProtoWriter.ThrowEnumException(dest, obj);
	}

	/// <summary>
	/// Inverse of WriteErrorMessage: the header has already been consumed by the caller, so this
	/// reads only the varint. For example, wire value 13 gives FIND_CLOTHING_FROM_GLUID_FAIL. A
	/// matched number overwrites the incoming value, which is returned only through that overwrite.
	/// </summary>
	private static ErrorMessage ReadErrorMessage(ErrorMessage value, ProtoReader source){
		int wireValue = source.ReadInt32();
		switch(wireValue){
			case 1: value = ErrorMessage.MINOR_ERROR; break;
			case 2: value = ErrorMessage.MAJOR_ERROR; break;
			case 3: value = ErrorMessage.V2I_FAIL; break;
			case 4: value = ErrorMessage.I2V_FAIL; break;
			case 5: value = ErrorMessage.NO_IMAGE_PROCESSING; break;
			case 6: value = ErrorMessage.NETWORK_REQ; break;
			case 7: value = ErrorMessage.NO_INTERNET; break;
			case 8: value = ErrorMessage.BODY_DETECTION_FAIL; break;
			case 9: value = ErrorMessage.FASHION_CHECK_FAIL; break;
			case 10: value = ErrorMessage.SEMANTIC_FAIL; break;
			case 11: value = ErrorMessage.POSE_ESTIMATON_FAIL; break;
			case 12: value = ErrorMessage.FIND_AVATAR_FAIL; break;
			case 13: value = ErrorMessage.FIND_CLOTHING_FROM_GLUID_FAIL; break;
			case 14: value = ErrorMessage.NO_VIDEO_PROCESSING; break;
			case 15: value = ErrorMessage.NO_AVATAR_PROCESSING; break;
			case 16: value = ErrorMessage.TRYON_PROCESSING_FAIL; break;
			case 17: value = ErrorMessage.DB_API_FAIL; break;
			case 18: value = ErrorMessage.MAKE_VIDEO_FAIL; break;
			case 19: value = ErrorMessage.EXHIBITION_VIDEO_PROCESSING; break;
			case 20: value = ErrorMessage.GENERATE_FAIL; break;
			// Wire values outside 1 to 20, including 0 and negatives, are handed to
			// ThrowEnumException rather than mapped to a default member.
			default: source.ThrowEnumException(typeof(ErrorMessage), wireValue); break; }
		return value;
	}
	






	/// <summary>
	/// Same scheme as WriteErrorMessage but with 13 wire numbers. OK is sent as 1, so no member is
	/// written as 0, and ReadErrorCode must mirror this table exactly.
	/// </summary>
	private static void WriteErrorCode(ErrorCode obj, ProtoWriter dest){
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		if(obj == ErrorCode.OK) { ProtoWriter.WriteInt32(1, dest); }
		else if(obj == ErrorCode.UNKNOWN) { ProtoWriter.WriteInt32(2, dest); }
		else if(obj == ErrorCode.INVALID) { ProtoWriter.WriteInt32(3, dest); }
		else if(obj == ErrorCode.SYNC_FAIL) { ProtoWriter.WriteInt32(4, dest); }
		else if(obj == ErrorCode.BODY_POINTS_OUT_OF_VIEW) { ProtoWriter.WriteInt32(5, dest); }
		else if(obj == ErrorCode.NOT_BODY) { ProtoWriter.WriteInt32(6, dest); }
		else if(obj == ErrorCode.NOT_SEMAANTIC) { ProtoWriter.WriteInt32(7, dest); }
		else if(obj == ErrorCode.NOT_CLOTHING) { ProtoWriter.WriteInt32(8, dest); }
		else if(obj == ErrorCode.NO_BODY) { ProtoWriter.WriteInt32(9, dest); }
		else if(obj == ErrorCode.MORATORIUM) { ProtoWriter.WriteInt32(10, dest); }
		else if(obj == ErrorCode.OFF_LIMIT) { ProtoWriter.WriteInt32(11, dest); }
		else if(obj == ErrorCode.NOT_FOUND) { ProtoWriter.WriteInt32(12, dest); }
		else if(obj == ErrorCode.APP_FINISH) { ProtoWriter.WriteInt32(13, dest); }
		else ProtoWriter.ThrowEnumException(dest, obj);
	}

	/// <summary>
	/// Reads the varint written by WriteErrorCode and maps it back. For example, 10 gives
	/// MORATORIUM and 13 gives APP_FINISH. Any other number, 0 included, goes to
	/// ThrowEnumException.
	/// </summary>
	private static ErrorCode ReadErrorCode(ErrorCode value, ProtoReader source){
		int wireValue = source.ReadInt32();
		switch(wireValue){
			case 1: value = ErrorCode.OK; break;
			case 2: value = ErrorCode.UNKNOWN; break;
			case 3: value = ErrorCode.INVALID; break;
			case 4: value = ErrorCode.SYNC_FAIL; break;
			case 5: value = ErrorCode.BODY_POINTS_OUT_OF_VIEW; break;
			case 6: value = ErrorCode.NOT_BODY; break;
			case 7: value = ErrorCode.NOT_SEMAANTIC; break;
			case 8: value = ErrorCode.NOT_CLOTHING; break;
			case 9: value = ErrorCode.NO_BODY; break;
			case 10: value = ErrorCode.MORATORIUM; break;
			case 11: value = ErrorCode.OFF_LIMIT; break;
			case 12: value = ErrorCode.NOT_FOUND; break;
			case 13: value = ErrorCode.APP_FINISH; break;
			default: source.ThrowEnumException(typeof(ErrorCode), wireValue); break; }
		return value;
	}
	





	/// <summary>
	/// Writes payloadSecurity as field 1 and each album id as its own field-2 string. A null
	/// payloadSecurity or a null or empty albumIds list writes nothing for that field.
	/// </summary>
	private static void WriteFindAlbumsRequest(FindAlbumsRequest obj, ProtoWriter dest){
		SubItemToken token;
		// The check is for the exact type, so any subclass is passed to ThrowUnexpectedSubtype
		// instead of being written with only these fields.
		if(obj.GetType() != typeof(FindAlbumsRequest)) ThrowUnexpectedSubtype(typeof(FindAlbumsRequest), obj.GetType());
		PayloadSecurity tmp2 = obj.payloadSecurity;
		// A nested message is length-delimited, so the StartSubItem token must be closed by
		// EndSubItem after WritePayloadSecurity finishes.
		if (tmp2 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp2, dest); WritePayloadSecurity(tmp2, dest);
		ProtoWriter.EndSubItem(token, dest); }
		List<System.String> tmp6 = obj.albumIds;
		if (tmp6 != null) {
		List<System.String> list15 = tmp6;
		// Each string gets its own header, so the list is written unpacked. Three ids produce
		// three field-2 entries in list order.
		foreach(System.String item in list15) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(item, dest); } }
		// Writes back any unknown fields that ReadFindAlbumsRequest stored with
		// AppendExtensionData, so they survive a read-then-write pass.
		ProtoWriter.AppendExtensionData(obj, dest); }

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0 at the end of the message or stream. obj may be
	/// passed in to merge into, or be null to get a new instance.
	/// </summary>
	private static FindAlbumsRequest ReadFindAlbumsRequest(FindAlbumsRequest obj, ProtoReader source){
		int field; while ((field = source.ReadFieldHeader()) > 0){
			switch(field){
				// Every branch creates obj on demand, so the first field of any number creates and
				// registers it with NoteObject before any data is read into it.
				case 1: { if(obj == null) { FindAlbumsRequest tmp = new FindAlbumsRequest(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
				// The existing payloadSecurity is passed to ReadPayloadSecurity so a repeated
				// field 1 merges into it instead of starting fresh.
				PayloadSecurity tmp1 = obj.payloadSecurity; SubItemToken token =
				ProtoReader.StartSubItem(source); PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source); ProtoReader.EndSubItem(token, source);
				PayloadSecurity payloadSecurity0 = tmp2;
				// A null result leaves the current payloadSecurity in place.
				if(payloadSecurity0 != null) { obj.payloadSecurity = payloadSecurity0; }
				} break;
				case 2: {
				if(obj == null) { FindAlbumsRequest tmp3 = new FindAlbumsRequest(); ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
				// FieldNumber is captured so the loop below keeps reading only while headers
				// repeat this same field.
				List<System.String> tmp4 = obj.albumIds; if(tmp4 == null) tmp4 = new List<System.String>(); int arrayItemField15 = source.FieldNumber;
				// The first item's header was already consumed by the outer loop, so the do-while
				// reads that item before TryReadFieldHeader checks the next header. A header with
				// a different number is left for the outer loop.
				do { tmp4.Add(source.ReadString()); } while (source.TryReadFieldHeader(arrayItemField15)); break;
				}
				// Unknown field numbers are kept on obj as extension data rather than skipped, so
				// WriteFindAlbumsRequest can append them again.
				default: { if(obj == null) { FindAlbumsRequest tmp7 = new FindAlbumsRequest(); ProtoReader.NoteObject(tmp7, source); obj = tmp7; }
				source.AppendExtensionData(obj); } break; }
		}
		// An empty message contains no fields, and this still yields a new, registered instance
		// instead of null.
		if(obj == null){ FindAlbumsRequest tmp8 = new FindAlbumsRequest(); ProtoReader.NoteObject(tmp8, source); obj = tmp8; }
		return obj; }
	





	/// <summary>
	/// Same pattern as WriteFindAlbumsRequest, with error as field 2 and albums as repeated field
	/// 3.
	/// </summary>
	private static void WriteFindAlbumsResponse(FindAlbumsResponse obj, ProtoWriter dest){
		SubItemToken token;
		if(obj.GetType() != typeof(FindAlbumsResponse)) ThrowUnexpectedSubtype(typeof(FindAlbumsResponse), obj.GetType());
		PayloadSecurity tmp2 = obj.payloadSecurity;
		if (tmp2 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp2, dest); WritePayloadSecurity(tmp2, dest);
		ProtoWriter.EndSubItem(token, dest); }
		// The error is a nested message written by WriteError inside its own sub-item.
		Error tmp6 = obj.error;
		if (tmp6 != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp6, dest); WriteError(tmp6, dest);
		ProtoWriter.EndSubItem(token, dest); }
		List<Album> tmp10 = obj.albums;
		if (tmp10 != null) {
		List<Album> list20 = tmp10;
		// Each album is a separate length-delimited field-3 entry with its own sub-item token,
		// written in list order.
		foreach(Album item in list20) {
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest); token =
		ProtoWriter.StartSubItem(item, dest); WriteAlbum(item, dest);
		ProtoWriter.EndSubItem(token, dest); } }
		ProtoWriter.AppendExtensionData(obj, dest); }

	/// <summary>
	/// Fields 1 and 2 merge into the existing payloadSecurity and error, while each field-3 entry
	/// becomes a new Album.
	/// </summary>
	private static FindAlbumsResponse ReadFindAlbumsResponse(FindAlbumsResponse obj, ProtoReader source){
		int field; while ((field = source.ReadFieldHeader()) > 0){
			switch(field){
				case 1: { if(obj == null) { FindAlbumsResponse tmp = new FindAlbumsResponse(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
				PayloadSecurity tmp1 = obj.payloadSecurity; SubItemToken token =
				ProtoReader.StartSubItem(source); PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source); ProtoReader.EndSubItem(token, source);
				PayloadSecurity payloadSecurity0 = tmp2;
				if(payloadSecurity0 != null) { obj.payloadSecurity = payloadSecurity0; }
				} break;
				// The existing error is handed to ReadError so repeated field-2 data merges into
				// it. A null result keeps the current error.
				case 2: { if(obj == null) { FindAlbumsResponse tmp3 = new FindAlbumsResponse(); ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
				Error tmp4 = obj.error; SubItemToken token =
				ProtoReader.StartSubItem(source); Error tmp5 = ReadError(tmp4, source); ProtoReader.EndSubItem(token, source);
				Error error21 = tmp5;
				if(error21 != null) { obj.error = error21; }
				} break;
				case 3: {
				if(obj == null) { FindAlbumsResponse tmp6 = new FindAlbumsResponse(); ProtoReader.NoteObject(tmp6, source); obj = tmp6; }
				// As in the request readers, FieldNumber is captured so consecutive field-3
				// entries are read in one pass.
				List<Album> tmp7 = obj.albums; if(tmp7 == null) tmp7 = new List<Album>(); int arrayItemField20 = source.FieldNumber;
				do { List<Album> list = tmp7; { SubItemToken token = ProtoReader.StartSubItem(source);
				// ReadAlbum gets null, so every entry builds a separate Album instead of merging
				// into an earlier one.
				Album tmp8 = ReadAlbum(null, source); ProtoReader.EndSubItem(token, source);
				list.Add(tmp8); } } while (source.TryReadFieldHeader(arrayItemField20)); break;
				}
				default: { if(obj == null) { FindAlbumsResponse tmp11 = new FindAlbumsResponse(); ProtoReader.NoteObject(tmp11, source); obj = tmp11; }
				source.AppendExtensionData(obj); } break; }
		}
		// As with the request, a message with no fields still returns a new registered
		// FindAlbumsResponse.
		if(obj == null){ FindAlbumsResponse tmp12 = new FindAlbumsResponse(); ProtoReader.NoteObject(tmp12, source); obj = tmp12; }
		return obj; }
	





	/// <summary>
	/// Has the same layout as FindAlbumsRequest, with zenmetorIds as the repeated field-2 strings.
	/// </summary>
	private static void WriteFindClothingInfoRequest(FindClothingInfoRequest obj, ProtoWriter dest){
		// The token is declared once and reused by each sub-item, and each Start/End pair closes
		// before the next begins.
		SubItemToken token;
		if(obj.GetType() != typeof(FindClothingInfoRequest)) ThrowUnexpectedSubtype(typeof(FindClothingInfoRequest), obj.GetType());
		PayloadSecurity tmp2 = obj.payloadSecurity;
		if (tmp2 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp2, dest); WritePayloadSecurity(tmp2, dest);
		ProtoWriter.EndSubItem(token, dest); }
		List<System.String> tmp6 = obj.zenmetorIds;
		if (tmp6 != null) {
		List<System.String> list16 = tmp6;
		foreach(System.String item in list16) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(item, dest); } }
		ProtoWriter.AppendExtensionData(obj, dest); }

	/// <summary>
	/// Mirrors ReadFindAlbumsRequest: field 1 merges payloadSecurity, repeated field 2 reads
	/// strings, and unknown fields become extension data.
	/// </summary>
	private static FindClothingInfoRequest ReadFindClothingInfoRequest(FindClothingInfoRequest obj, ProtoReader source){
		int field; while ((field = source.ReadFieldHeader()) > 0){
			switch(field){
				case 1: { if(obj == null) { FindClothingInfoRequest tmp = new FindClothingInfoRequest(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
				PayloadSecurity tmp1 = obj.payloadSecurity; SubItemToken token =
				ProtoReader.StartSubItem(source); PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source); ProtoReader.EndSubItem(token, source);
				PayloadSecurity payloadSecurity0 = tmp2;
				if(payloadSecurity0 != null) { obj.payloadSecurity = payloadSecurity0; }
				} break;
				case 2: {
				if(obj == null) { FindClothingInfoRequest tmp3 = new FindClothingInfoRequest(); ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
				// Consecutive field-2 strings are read in one pass through the same do-while and
				// TryReadFieldHeader scheme used for album ids.
				List<System.String> tmp4 = obj.zenmetorIds; if(tmp4 == null) tmp4 = new List<System.String>(); int arrayItemField16 = source.FieldNumber;
				do { tmp4.Add(source.ReadString()); } while (source.TryReadFieldHeader(arrayItemField16)); break;
				}
				default: { if(obj == null) { FindClothingInfoRequest tmp7 = new FindClothingInfoRequest(); ProtoReader.NoteObject(tmp7, source); obj = tmp7; }
				source.AppendExtensionData(obj); } break; }
		}
		if(obj == null){ FindClothingInfoRequest tmp8 = new FindClothingInfoRequest(); ProtoReader.NoteObject(tmp8, source); obj = tmp8; }
		return obj; }
	





	/// <summary>
	/// Field numbers are 1 for payloadSecurity, 2 for error and 3 for zenmetorIdClothings. Nulls and
	/// empty lists write nothing.
	/// </summary>
	private static void WriteFindClothingInfoResponse(FindClothingInfoResponse obj, ProtoWriter dest){
		// The token is shared by the payloadSecurity, error and per-item sub-items, and each is
		// closed before the next opens.
		SubItemToken token;
		if(obj.GetType() != typeof(FindClothingInfoResponse)) ThrowUnexpectedSubtype(typeof(FindClothingInfoResponse), obj.GetType());
		PayloadSecurity tmp2 = obj.payloadSecurity;
		if (tmp2 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp2, dest); WritePayloadSecurity(tmp2, dest);
		ProtoWriter.EndSubItem(token, dest); }
		Error tmp6 = obj.error;
		if (tmp6 != null) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp6, dest); WriteError(tmp6, dest);
		ProtoWriter.EndSubItem(token, dest); }
		List<ZenmetorIdClothing> tmp10 = obj.zenmetorIdClothings;
		if (tmp10 != null) {
		List<ZenmetorIdClothing> list20 = tmp10;
		foreach(ZenmetorIdClothing item in list20) {
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest); token =
		ProtoWriter.StartSubItem(item, dest); WriteZenmetorIdClothing(item, dest);
		ProtoWriter.EndSubItem(token, dest); } }
		ProtoWriter.AppendExtensionData(obj, dest); }

	/// <summary>
	/// Same structure as ReadFindAlbumsResponse, with ZenmetorIdClothing entries as repeated field
	/// 3.
	/// </summary>
	private static FindClothingInfoResponse ReadFindClothingInfoResponse(FindClothingInfoResponse obj, ProtoReader source){
		int field; while ((field = source.ReadFieldHeader()) > 0){
			switch(field){
				case 1: { if(obj == null) { FindClothingInfoResponse tmp = new FindClothingInfoResponse(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
				PayloadSecurity tmp1 = obj.payloadSecurity; SubItemToken token =
				ProtoReader.StartSubItem(source); PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source); ProtoReader.EndSubItem(token, source);
				PayloadSecurity payloadSecurity0 = tmp2;
				if(payloadSecurity0 != null) { obj.payloadSecurity = payloadSecurity0; }
				} break;
				case 2: { if(obj == null) { FindClothingInfoResponse tmp3 = new FindClothingInfoResponse(); ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
				Error tmp4 = obj.error; SubItemToken token =
				ProtoReader.StartSubItem(source); Error tmp5 = ReadError(tmp4, source); ProtoReader.EndSubItem(token, source);
				Error error21 = tmp5;
				if(error21 != null) { obj.error = error21; }
				} break;
				case 3: {
				if(obj == null) { FindClothingInfoResponse tmp6 = new FindClothingInfoResponse(); ProtoReader.NoteObject(tmp6, source); obj = tmp6; }
				// The field number is captured so a run of field-3 entries is read without
				// returning to the outer switch.
				List<ZenmetorIdClothing> tmp7 = obj.zenmetorIdClothings; if(tmp7 == null) tmp7 = new List<ZenmetorIdClothing>(); int arrayItemField20 = source.FieldNumber;
				do { List<ZenmetorIdClothing> list = tmp7; { SubItemToken token = ProtoReader.StartSubItem(source);
				// Each entry is read with null, so it becomes its own new ZenmetorIdClothing
				// inside its own sub-item.
				ZenmetorIdClothing tmp8 = ReadZenmetorIdClothing(null, source); ProtoReader.EndSubItem(token, source);
				list.Add(tmp8); } } while (source.TryReadFieldHeader(arrayItemField20)); break;
				}
				default: { if(obj == null) { FindClothingInfoResponse tmp11 = new FindClothingInfoResponse(); ProtoReader.NoteObject(tmp11, source); obj = tmp11; }
				source.AppendExtensionData(obj); } break; }
		}
		if(obj == null){ FindClothingInfoResponse tmp12 = new FindClothingInfoResponse(); ProtoReader.NoteObject(tmp12, source); obj = tmp12; }
		return obj; }
	





	/// <summary>
	/// Same layout as WriteFindAlbumsRequest: payloadSecurity as field 1 and each gluIds string as
	/// a separate field-2 entry. Null or empty lists write nothing.
	/// </summary>
	private static void WriteFindCurrentClothingRequest(FindCurrentClothingRequest obj, ProtoWriter dest){
		SubItemToken token;
		if(obj.GetType() != typeof(FindCurrentClothingRequest)) ThrowUnexpectedSubtype(typeof(FindCurrentClothingRequest), obj.GetType());
		PayloadSecurity tmp2 = obj.payloadSecurity;
		if (tmp2 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); token =
		ProtoWriter.StartSubItem(tmp2, dest); WritePayloadSecurity(tmp2, dest);
		ProtoWriter.EndSubItem(token, dest); }
		List<System.String> tmp6 = obj.gluIds;
		if (tmp6 != null) {
		List<System.String> list16 = tmp6;
		foreach(System.String item in list16) { ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(item, dest); } }
		ProtoWriter.AppendExtensionData(obj, dest); }

	/// <summary>
	/// Same reading scheme as the other request readers. It returns a registered
	/// FindCurrentClothingRequest even when the input has no fields.
	/// </summary>
	private static FindCurrentClothingRequest ReadFindCurrentClothingRequest(FindCurrentClothingRequest obj, ProtoReader source){
		int field; while ((field = source.ReadFieldHeader()) > 0){
			switch(field){
				case 1: { if(obj == null) { FindCurrentClothingRequest tmp = new FindCurrentClothingRequest(); ProtoReader.NoteObject(tmp, source); obj = tmp; }
				PayloadSecurity tmp1 = obj.payloadSecurity; SubItemToken token =
				ProtoReader.StartSubItem(source); PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source); ProtoReader.EndSubItem(token, source);
				PayloadSecurity payloadSecurity0 = tmp2;
				if(payloadSecurity0 != null) { obj.payloadSecurity = payloadSecurity0; }
				} break;
				case 2: {
				if(obj == null) { FindCurrentClothingRequest tmp3 = new FindCurrentClothingRequest(); ProtoReader.NoteObject(tmp3, source); obj = tmp3; }
				// Repeated field-2 strings are read in one run, with the captured number telling
				// TryReadFieldHeader which headers still belong to the run.
				List<System.String> tmp4 = obj.gluIds; if(tmp4 == null) tmp4 = new List<System.String>(); int arrayItemField16 = source.FieldNumber;
				do { tmp4.Add(source.ReadString()); } while (source.TryReadFieldHeader(arrayItemField16)); break;
				}
				default: { if(obj == null) { FindCurrentClothingRequest tmp7 = new FindCurrentClothingRequest(); ProtoReader.NoteObject(tmp7, source); obj = tmp7; }
				source.AppendExtensionData(obj); } break; }
		}
		// Covers input with no fields at all, so callers get an object rather than null.
		if(obj == null){ FindCurrentClothingRequest tmp8 = new FindCurrentClothingRequest(); ProtoReader.NoteObject(tmp8, source); obj = tmp8; }
		return obj; }
	
}

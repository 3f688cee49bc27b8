/*
 * Reads and writes protobuf-net wire data by hand for four message types (leaderboard responses,
 * login requests, login responses and long-polling requests) plus the standalone
 * LoginResponse.Status enum. Each Write method checks the exact runtime type and emits the set
 * fields in ascending field-number order. It wraps nested messages in sub-item tokens and hands
 * them to the matching Write helper, then re-emits any unknown fields kept from an earlier read.
 * Each Read method loops over field headers and creates its target lazily, registering it with the
 * reader, so an empty payload still returns an instance. Scalars equal to their default are never
 * written, so on read they keep whatever value the object starts with.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MySerializer: TypeModel  {
	/// <summary>
	/// Writes only the message body onto the writer; when this message is nested, the caller has
	/// already written the field header and opened the sub-item around this call.
	/// </summary>
	private static void WriteLeaderboardResponse(LeaderboardResponse a, ProtoWriter b) {
		// Only the exact type is accepted: a subclass could carry fields this method cannot write,
		// so it is rejected with ThrowUnexpectedSubtype rather than having data silently dropped.
		if (typeof(LeaderboardResponse) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(LeaderboardResponse), a.GetType());
		{ // payloadSecurity
		PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
		if (val != null) {
			// Nested messages use the length-delimited wire type; StartSubItem and EndSubItem
			// bracket the body so the writer can emit its length prefix, and each Start must be
			// matched by its End.
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem((object)val, b);
			WritePayloadSecurity((PayloadSecurity)val, b);
			ProtoWriter.EndSubItem(token, b);
		}
		} // payloadSecurity
		{ // error
		Error val = (Error)a.error;
		if (val != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem((object)val, b);
			WriteError((Error)val, b);
			ProtoWriter.EndSubItem(token, b);
		}
		} // error
		{ // leaderboardEntries
		List<LeaderboardEntry> val = (List<LeaderboardEntry>)a.leaderboardEntries;
		if (val != null) {
			// Each list element gets its own field-3 header, so the repeated field is written
			// unpacked; an empty list writes nothing, exactly like a null one.
			List<LeaderboardEntry>.Enumerator p = val.GetEnumerator();
			while (p.MoveNext()) {
				LeaderboardEntry val0 = (LeaderboardEntry) p.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem((object)val0, b);
				WriteLeaderboardEntry((LeaderboardEntry)val0, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		} // leaderboardEntries
		{ // dateCreated
		long val = (long)a.dateCreated;
		// Zero counts as absent, so a dateCreated of 0 produces no bytes; other values go out as
		// plain varints, so a negative value takes ten bytes.
		if (val != default(long)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt64((long)val,b);
		}
		} // dateCreated
		{ // dateEnd
		long val = (long)a.dateEnd;
		if (val != default(long)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt64((long)val,b);
		}
		} // dateEnd
		{ // dateReward
		long val = (long)a.dateReward;
		if (val != default(long)) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt64((long)val,b);
		}
		} // dateReward
		// Unknown fields stored by the default branch of ReadLeaderboardResponse are appended
		// last, so a read-then-write round trip keeps fields this model does not know.
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}
	/// <summary>
	/// Merges wire data into a, or into a new instance when a is null, and returns the populated
	/// object; ReadFieldHeader returns 0 at the end of the message or current sub-item, which ends
	/// the loop.
	/// </summary>
	private static LeaderboardResponse ReadLeaderboardResponse(LeaderboardResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			SubItemToken val0;
			switch(num) {
		default:
			// Every branch creates the instance on first use and calls NoteObject right away, so
			// the reader can track it before any nested read starts.
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			// Unrecognised field numbers are kept as raw extension data instead of being
			// discarded; WriteLeaderboardResponse writes them back out.
			b.AppendExtensionData((IExtensible)a);
			break;
		case 1:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // payloadSecurity
			// The existing value is passed in, so a second field-1 record merges into the same
			// PayloadSecurity instead of replacing it.
			PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
			val0 = ProtoReader.StartSubItem(b);
			PayloadSecurity val1 = (PayloadSecurity)ReadPayloadSecurity((PayloadSecurity)val, b);
			ProtoReader.EndSubItem(val0, b);
			if ((PayloadSecurity)val1 != null) {
				a.payloadSecurity = (PayloadSecurity)val1;
			}
			} // payloadSecurity
			break;
		case 2:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // error
			// Same merge pattern as payloadSecurity: the current Error is handed to ReadError and
			// only replaced when a non-null object comes back.
			Error val = (Error)a.error;
			val0 = ProtoReader.StartSubItem(b);
			Error val2 = (Error)ReadError((Error)val, b);
			ProtoReader.EndSubItem(val0, b);
			if ((Error)val2 != null) {
				a.error = (Error)val2;
			}
			} // error
			break;
		case 3:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // leaderboardEntries
			List<LeaderboardEntry> val = (List<LeaderboardEntry>)a.leaderboardEntries;
			if (val == null) {
				val = (List<LeaderboardEntry>)new List<LeaderboardEntry>();
			}
			// num now holds the current field number, 3; the do/while consumes consecutive field-3
			// headers in one pass, so three back-to-back entries run the body three times before
			// control returns to the outer loop.
			num = b.FieldNumber;
			do {
				val0 = ProtoReader.StartSubItem(b);
				// Each element is read from a null seed, so every list item is a fresh object and
				// items never merge with each other.
				LeaderboardEntry val3 = (LeaderboardEntry)ReadLeaderboardEntry((LeaderboardEntry)null, b);
				ProtoReader.EndSubItem(val0, b);
				val.Add((LeaderboardEntry)val3);
			} while (b.TryReadFieldHeader(num));
			} // leaderboardEntries
			break;
		case 4:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // dateCreated
			// A repeated occurrence of a scalar field overwrites the earlier one, so the last
			// value on the wire wins.
			long val = (long)b.ReadInt64();
			a.dateCreated = (long)val;
			} // dateCreated
			break;
		case 5:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // dateEnd
			long val = (long)b.ReadInt64();
			a.dateEnd = (long)val;
			} // dateEnd
			break;
		case 6:
			if (a == null) {
				a = (LeaderboardResponse)new LeaderboardResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // dateReward
			long val = (long)b.ReadInt64();
			a.dateReward = (long)val;
			} // dateReward
			break;
			}
		}
		// Reached when the message had no fields at all; this keeps the return value non-null.
		if (a == null) {
			a = (LeaderboardResponse)new LeaderboardResponse();
			ProtoReader.NoteObject((object)a, b);
		}
		return (LeaderboardResponse)a;
	}
	/// <summary>
	/// Strings that are null or empty are both left off the wire, so after a round trip the reader
	/// cannot tell the two apart.
	/// </summary>
	private static void WriteLoginRequest(LoginRequest a, ProtoWriter b) {
		if (typeof(LoginRequest) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(LoginRequest), a.GetType());
		{ // id
		string val = (string)a.id;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // id
		{ // unityId
		string val = (string)a.unityId;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // unityId
		{ // facebookId
		string val = (string)a.facebookId;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // facebookId
		{ // facebookAuthToken
		string val = (string)a.facebookAuthToken;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // facebookAuthToken
		{ // timezoneOffset
		int val = (int)a.timezoneOffset;
		// Zero is skipped; a negative offset is written as a ten-byte varint because WriteInt32
		// does not use zigzag encoding.
		if (val != default(int)) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32((int)val,b);
		}
		} // timezoneOffset
		{ // deviceType
		DeviceType val = (DeviceType)a.deviceType;
		// The value 1 is treated as the default and omitted and 2 is written as 2; any other
		// numeric value makes ThrowEnumException abort serialization.
		if (val != (DeviceType)1) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			switch(val) {
		case (DeviceType)1:
			ProtoWriter.WriteInt32((int)1,b);
			break;
		case (DeviceType)2:
			ProtoWriter.WriteInt32((int)2,b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, (object)val);
			break;
			}
		}
		} // deviceType
		{ // locale
		string val = (string)a.locale;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // locale
		{ // qqOpenid
		string val = (string)a.qqOpenid;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // qqOpenid
		{ // qqOpenKey
		string val = (string)a.qqOpenKey;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // qqOpenKey
		{ // mergeDeviceAccount
		bool val = (bool)a.mergeDeviceAccount;
		// Only true is written, so false and a missing field read back the same.
		if (val) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteBoolean((bool)val,b);
		}
		} // mergeDeviceAccount
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}
	/// <summary>
	/// Same lazy-create-and-merge loop as ReadLeaderboardResponse, but every known field here is a
	/// scalar, so no sub-item tokens are needed.
	/// </summary>
	private static LoginRequest ReadLoginRequest(LoginRequest a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch(num) {
		default:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			b.AppendExtensionData((IExtensible)a);
			break;
		case 1:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // id
			string val = (string)b.ReadString();
			if (val != null) {
				a.id = (string)val;
			}
			} // id
			break;
		case 2:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // unityId
			string val = (string)b.ReadString();
			if (val != null) {
				a.unityId = (string)val;
			}
			} // unityId
			break;
		case 3:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // facebookId
			string val = (string)b.ReadString();
			if (val != null) {
				a.facebookId = (string)val;
			}
			} // facebookId
			break;
		case 4:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // facebookAuthToken
			string val = (string)b.ReadString();
			if (val != null) {
				a.facebookAuthToken = (string)val;
			}
			} // facebookAuthToken
			break;
		case 5:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // timezoneOffset
			int val = (int)b.ReadInt32();
			a.timezoneOffset = (int)val;
			} // timezoneOffset
			break;
		case 6:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // deviceType
			// The raw int is mapped case by case rather than cast, so only 1 and 2 are accepted; a
			// raw 3, for example, goes to ThrowEnumException instead of being stored as an
			// undefined enum value.
			DeviceType val = default(DeviceType);
			int raw = b.ReadInt32();
			switch(raw) {
		case 1:
			val = (DeviceType)1;
			break;
		case 2:
			val = (DeviceType)2;
			break;
		default:
			b.ThrowEnumException(typeof(DeviceType), raw);
			break;
			}
			a.deviceType = (DeviceType)val;
			} // deviceType
			break;
		case 7:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // locale
			string val = (string)b.ReadString();
			if (val != null) {
				a.locale = (string)val;
			}
			} // locale
			break;
		case 8:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // qqOpenid
			string val = (string)b.ReadString();
			if (val != null) {
				a.qqOpenid = (string)val;
			}
			} // qqOpenid
			break;
		case 9:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // qqOpenKey
			string val = (string)b.ReadString();
			if (val != null) {
				a.qqOpenKey = (string)val;
			}
			} // qqOpenKey
			break;
		case 10:
			if (a == null) {
				a = (LoginRequest)new LoginRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // mergeDeviceAccount
			bool val = (bool)b.ReadBoolean();
			a.mergeDeviceAccount = (bool)val;
			} // mergeDeviceAccount
			break;
			}
		}
		// Empty input still yields a registered, non-null LoginRequest.
		if (a == null) {
			a = (LoginRequest)new LoginRequest();
			ProtoReader.NoteObject((object)a, b);
		}
		return (LoginRequest)a;
	}

	/// <summary>
	/// Writes a login result with fields in the order payloadSecurity, users, status, error; the
	/// nested ones are framed the same way as in WriteLeaderboardResponse.
	/// </summary>
	private static void WriteLoginResponse(LoginResponse a, ProtoWriter b) {
		if (typeof(LoginResponse) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(LoginResponse), a.GetType());
		{ // payloadSecurity
		PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
		if (val != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem((object)val, b);
			WritePayloadSecurity((PayloadSecurity)val, b);
			ProtoWriter.EndSubItem(token, b);
		}
		} // payloadSecurity
		{ // users
		List<User> val = (List<User>)a.users;
		if (val != null) {
			// Each user becomes its own length-delimited field-2 record, and list order is kept on
			// the wire.
			List<User>.Enumerator p = val.GetEnumerator();
			while (p.MoveNext()) {
				User val0 = (User) p.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem((object)val0, b);
				WriteUser((User)val0, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		} // users
		{ // status
		LoginResponse.Status val = (LoginResponse.Status)a.status;
		// Status 1 stays off the wire like the other defaults; 2 is written, and any other value
		// stops serialization through ThrowEnumException.
		if (val != (LoginResponse.Status)1) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			switch(val) {
		case (LoginResponse.Status)1:
			ProtoWriter.WriteInt32((int)1,b);
			break;
		case (LoginResponse.Status)2:
			ProtoWriter.WriteInt32((int)2,b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, (object)val);
			break;
			}
		}
		} // status
		{ // error
		Error val = (Error)a.error;
		if (val != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem((object)val, b);
			WriteError((Error)val, b);
			ProtoWriter.EndSubItem(token, b);
		}
		} // error
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}
	/// <summary>
	/// Reads the same four fields; users is the only repeated one, while payloadSecurity and error
	/// merge into instances already on the object.
	/// </summary>
	private static LoginResponse ReadLoginResponse(LoginResponse a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			SubItemToken val0;
			switch(num) {
		default:
			if (a == null) {
				a = (LoginResponse)new LoginResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			b.AppendExtensionData((IExtensible)a);
			break;
		case 1:
			if (a == null) {
				a = (LoginResponse)new LoginResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // payloadSecurity
			PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
			val0 = ProtoReader.StartSubItem(b);
			PayloadSecurity val1 = (PayloadSecurity)ReadPayloadSecurity((PayloadSecurity)val, b);
			ProtoReader.EndSubItem(val0, b);
			if ((PayloadSecurity)val1 != null) {
				a.payloadSecurity = (PayloadSecurity)val1;
			}
			} // payloadSecurity
			break;
		case 2:
			if (a == null) {
				a = (LoginResponse)new LoginResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // users
			List<User> val = (List<User>)a.users;
			if (val == null) {
				val = (List<User>)new List<User>();
			}
			// Consumes one run of adjacent field-2 records; if users arrive in separate runs
			// between other fields, the outer loop re-enters this case once per run.
			num = b.FieldNumber;
			do {
				val0 = ProtoReader.StartSubItem(b);
				User val3 = (User)ReadUser((User)null, b);
				ProtoReader.EndSubItem(val0, b);
				val.Add((User)val3);
			} while (b.TryReadFieldHeader(num));
			} // users
			break;
		case 3:
			if (a == null) {
				a = (LoginResponse)new LoginResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // status
			LoginResponse.Status val = default(LoginResponse.Status);
			int raw = b.ReadInt32();
			switch(raw) {
		case 1:
			val = (LoginResponse.Status)1;
			break;
		case 2:
			val = (LoginResponse.Status)2;
			break;
		default:
			b.ThrowEnumException(typeof(LoginResponse.Status), raw);
			break;
			}
			a.status = (LoginResponse.Status)val;
			} // status
			break;
		case 4:
			if (a == null) {
				a = (LoginResponse)new LoginResponse();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // error
			Error val = (Error)a.error;
			val0 = ProtoReader.StartSubItem(b);
			Error val4 = (Error)ReadError((Error)val, b);
			ProtoReader.EndSubItem(val0, b);
			if ((Error)val4 != null) {
				a.error = (Error)val4;
			}
			} // error
			break;
			}
		}
		if (a == null) {
			a = (LoginResponse)new LoginResponse();
			ProtoReader.NoteObject((object)a, b);
		}
		return (LoginResponse)a;
	}
	/// <summary>
	/// Writes a standalone Status value under field number 1; unlike the in-message write, the
	/// value 1 is not skipped here.
	/// </summary>
	private static void WriteStatus(LoginResponse.Status a, ProtoWriter b) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		switch(a) {
		case (LoginResponse.Status)1:
			ProtoWriter.WriteInt32((int)1,b);
			break;
		case (LoginResponse.Status)2:
			ProtoWriter.WriteInt32((int)2,b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, (object)a);
			break;
		}
	}
	/// <summary>
	/// Reads only the bare varint, since the field header has already been consumed, and applies
	/// the same 1-or-2 rule as the in-message reader.
	/// </summary>
	private static LoginResponse.Status ReadStatus(LoginResponse.Status a, ProtoReader b) {
		LoginResponse.Status val = default(LoginResponse.Status);
		int raw = b.ReadInt32();
		switch(raw) {
		case 1:
			val = (LoginResponse.Status)1;
			break;
		case 2:
			val = (LoginResponse.Status)2;
			break;
		default:
			b.ThrowEnumException(typeof(LoginResponse.Status), raw);
			break;
		}
		return (LoginResponse.Status)val;
	}
	/// <summary>
	/// Writes a long-polling request: init and heartbeat are flags written only when true, and each
	/// acknowledgement entry becomes its own field-5 sub-message.
	/// </summary>
	private static void WriteLongPollingRequest(LongPollingRequest a, ProtoWriter b) {
		if (typeof(LongPollingRequest) != a.GetType()) TypeModel.ThrowUnexpectedSubtype(typeof(LongPollingRequest), a.GetType());
		{ // payloadSecurity
		PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
		if (val != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem((object)val, b);
			WritePayloadSecurity((PayloadSecurity)val, b);
			ProtoWriter.EndSubItem(token, b);
		}
		} // payloadSecurity
		{ // gameName
		string val = (string)a.gameName;
		if (val != null && val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString((string)val,b);
		}
		} // gameName
		{ // init
		bool val = (bool)a.init;
		if (val) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteBoolean((bool)val,b);
		}
		} // init
		{ // heartbeat
		bool val = (bool)a.heartbeat;
		if (val) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteBoolean((bool)val,b);
		}
		} // heartbeat
		{ // ackEntries
		List<AckEntry> val = (List<AckEntry>)a.ackEntries;
		if (val != null) {
			List<AckEntry>.Enumerator p = val.GetEnumerator();
			while (p.MoveNext()) {
				AckEntry val0 = (AckEntry) p.Current;
				ProtoWriter.WriteFieldHeader(5, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem((object)val0, b);
				WriteAckEntry((AckEntry)val0, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		} // ackEntries
		ProtoWriter.AppendExtensionData((IExtensible)a, b);
	}
	/// <summary>
	/// Field numbers 1 to 5 mirror WriteLongPollingRequest; any other number ends up in extension
	/// data through the default branch.
	/// </summary>
	private static LongPollingRequest ReadLongPollingRequest(LongPollingRequest a, ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			SubItemToken val0;
			switch(num) {
		default:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			b.AppendExtensionData((IExtensible)a);
			break;
		case 1:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // payloadSecurity
			PayloadSecurity val = (PayloadSecurity)a.payloadSecurity;
			val0 = ProtoReader.StartSubItem(b);
			PayloadSecurity val1 = (PayloadSecurity)ReadPayloadSecurity((PayloadSecurity)val, b);
			ProtoReader.EndSubItem(val0, b);
			if ((PayloadSecurity)val1 != null) {
				a.payloadSecurity = (PayloadSecurity)val1;
			}
			} // payloadSecurity
			break;
		case 2:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // gameName
			string val = (string)b.ReadString();
			if (val != null) {
				a.gameName = (string)val;
			}
			} // gameName
			break;
		case 3:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // init
			bool val = (bool)b.ReadBoolean();
			a.init = (bool)val;
			} // init
			break;
		case 4:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // heartbeat
			bool val = (bool)b.ReadBoolean();
			a.heartbeat = (bool)val;
			} // heartbeat
			break;
		case 5:
			if (a == null) {
				a = (LongPollingRequest)new LongPollingRequest();
				ProtoReader.NoteObject((object)a, b);
			}
			{ // ackEntries
			List<AckEntry> val = (List<AckEntry>)a.ackEntries;
			if (val == null) {
				val = (List<AckEntry>)new List<AckEntry>();
			}
			// Same run-consuming loop as the other repeated fields; it stays inside while the next
			// header is again field 5, for example two adjacent acks give two passes.
			num = b.FieldNumber;
			do {
				val0 = ProtoReader.StartSubItem(b);
				AckEntry val5 = (AckEntry)ReadAckEntry((AckEntry)null, b);
				ProtoReader.EndSubItem(val0, b);
				val.Add((AckEntry)val5);
			} while (b.TryReadFieldHeader(num));
			} // ackEntries
			break;
			}
		}
		// Empty input still returns a registered, non-null LongPollingRequest.
		if (a == null) {
			a = (LongPollingRequest)new LongPollingRequest();
			ProtoReader.NoteObject((object)a, b);
		}
		return (LongPollingRequest)a;
	}
}

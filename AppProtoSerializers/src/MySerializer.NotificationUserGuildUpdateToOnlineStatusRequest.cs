/*
 * Converts three notification message types, an online-status request and two enums between
 * objects and the protobuf-net wire format, as one part of a TypeModel spread over partial class
 * files. The message writers skip strings that are null or empty, numbers equal to zero and enums
 * at their default member. They emit fields in ascending number order and finish by appending any
 * retained unknown fields. The message readers loop over field headers, create the target object
 * on the first field seen, and always return a non-null object. Enum numbers are mapped member by
 * member in both directions, and any number outside the declared members throws. The online-status
 * request carries its PayloadSecurity as a length-delimited sub-item, written and read by
 * WritePayloadSecurity and ReadPayloadSecurity between a start token and an end token.
 */
using AppProtos;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel {
	/// <summary>
	/// Reads a NotificationUserGuildUpdate into obj when the caller passes one, and otherwise into
	/// an instance created on the first field. Fields 1 to 10 use the same numbers and value
	/// handling as the party-invite and private-message readers further down.
	/// </summary>
	static global::AppProtos.NotificationUserGuildUpdate ReadNotificationUserGuildUpdate(global::AppProtos.NotificationUserGuildUpdate obj, ProtoReader reader)
	{
		// Holds the decoded field 5 value. It starts at the enum's zero value and is declared
		// before the loop so the field 5 branch can assign it.
		global::AppProtos.SourceType tmp5 = default(global::AppProtos.SourceType);
		int field;
		// ReadFieldHeader returns the next field number, or zero at the end of the current
		// message, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
			case 1:
			// Every branch repeats this creation, because whichever field arrives first must
			// produce the object. NoteObject registers the new instance with the reader before any
			// value is stored on it.
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// A null string from the reader leaves the current id in place rather than clearing
			// it.
			string tmp1 = reader.ReadString(); if (tmp1 != null) obj.id = tmp1;
			break;
			case 2:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp = reader.ReadString(); if (tmp != null) obj.senderId = tmp;
			break;
			case 3:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// When the object already holds a list, the new values are appended after its existing
			// entries instead of replacing them.
			List<string> tmp2 = obj.receiverIds ?? new List<string>();
			int nonPacked = reader.FieldNumber;
			// Each element arrives under its own header. TryReadFieldHeader consumes the next
			// header only if it carries the same number, so a run such as 3, 3, 3 is read in one
			// pass, and a different number is left for the outer loop.
			do { tmp2.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(nonPacked));
			break;
			case 4:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp3 = reader.ReadString(); if (tmp3 != null) obj.message = tmp3;
			break;
			case 5:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Enum values arrive as int32 varints and are checked against the declared members
			// before anything is assigned.
			int tmp4 = reader.ReadInt32();
			switch (tmp4)
			{
				// Only the wire values of ORIGINAL and FOLLOWUP are accepted. Any other number throws,
				// even though the enum type could hold it.
				case (int)global::AppProtos.SourceType.ORIGINAL: tmp5 = global::AppProtos.SourceType.ORIGINAL; break;
				case (int)global::AppProtos.SourceType.FOLLOWUP: tmp5 = global::AppProtos.SourceType.FOLLOWUP; break;
				default: reader.ThrowEnumException(typeof(global::AppProtos.SourceType), tmp4); break;
			}
			// The assignment comes after the switch, so an unknown number throws before obj.source
			// changes.
			obj.source = tmp5;
			break;
			case 6:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp6 = reader.ReadString(); if (tmp6 != null) obj.senderName = tmp6;
			break;
			case 7:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Any int64 is accepted, including zero and negatives. No range check applies to
			// dateCreated or timeToLive.
			long tmp7 = reader.ReadInt64();
			obj.dateCreated = (global::System.Int64)tmp7;
			break;
			case 8:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			long tmp8 = reader.ReadInt64();
			obj.timeToLive = (global::System.Int64)tmp8;
			break;
			case 9:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp9 = reader.ReadString(); if (tmp9 != null) obj.title = tmp9;
			break;
			case 10:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			List<string> tmp10 = obj.parameters ?? new List<string>();
			int repeated = reader.FieldNumber;
			do { tmp10.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(repeated));
			break;
			// Unrecognised field numbers are not dropped. They are stored on the object as
			// extension data, so a later write can emit them again through AppendExtensionData.
			default:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			reader.AppendExtensionData(obj);
			break;
		}
		// Guarantees a non-null result. An input with no fields at all still yields a fresh,
		// registered instance.
		if (obj == null) {var __found = new global::AppProtos.NotificationUserGuildUpdate(); ProtoReader.NoteObject(__found, reader); obj = __found;}
		return obj;
	}
	/// <summary>
	/// Writes a NotificationUserPartyInvite as fields 1 to 12 in ascending order, skipping every
	/// field that holds its default.
	/// </summary>
	static void WriteNotificationUserPartyInvite(global::AppProtos.NotificationUserPartyInvite obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a derived class throws before any byte
		// is written.
		if(obj.GetType() != typeof(global::AppProtos.NotificationUserPartyInvite)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationUserPartyInvite), obj.GetType());
		string tmp = obj.id;
		// An empty string is treated like null and not written. A reader therefore never sees
		// field 1 and leaves its own id untouched.
		if (tmp != null && tmp != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp, writer);
		}
		string tmp1 = obj.senderId;
		if (tmp1 != null && tmp1 != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(tmp1, writer);
		}
		// Each element gets its own field 3 header, which matches the reader's TryReadFieldHeader
		// loop. A null list and an empty list both write nothing.
		List<string> tmp2 = obj.receiverIds;
		if (tmp2 != null) {
			foreach(var x in tmp2)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(x, writer);
			}
		}
		string tmp3 = obj.message;
		if (tmp3 != null && tmp3 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(tmp3, writer);
		}
		AppProtos.SourceType tmp4 = obj.source;
		// ORIGINAL is treated as the default and never written. The ORIGINAL branch in the switch
		// below is therefore not reached from here.
		if (tmp4 != AppProtos.SourceType.ORIGINAL)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			switch (tmp4)
			{
				case AppProtos.SourceType.ORIGINAL: ProtoWriter.WriteInt32((int)global::AppProtos.SourceType.ORIGINAL, writer); break;
				case AppProtos.SourceType.FOLLOWUP: ProtoWriter.WriteInt32((int)global::AppProtos.SourceType.FOLLOWUP, writer); break;
				// An enum value outside ORIGINAL/FOLLOWUP throws while writing, after the field header
				// has already gone to the writer.
				default: ProtoWriter.ThrowEnumException(writer, tmp4); break;
			}
		}
		string tmp5 = obj.senderName;
		if (tmp5 != null && tmp5 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(tmp5, writer);
		}
		long tmp6 = obj.dateCreated;
		// Only zero is skipped. For example, dateCreated 0 produces no field 7, while -1 is
		// written as a varint.
		if (tmp6 != (global::System.Int64)0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64((long)tmp6, writer);
		}
		long tmp7 = obj.timeToLive;
		if (tmp7 != (global::System.Int64)0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64((long)tmp7, writer);
		}
		string tmp8 = obj.title;
		if (tmp8 != null && tmp8 != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(tmp8, writer);
		}
		List<string> tmp9 = obj.parameters;
		if (tmp9 != null) {
			foreach(var x in tmp9)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(x, writer);
			}
		}
		// The msgType enum goes out as field 11, using the same default-skipping pattern as source
		// in field 5.
		AppProtos.NotificationUserPartyInvite.MsgType tmp10 = obj.msgType;
		// REQUEST is the default and is omitted. Only RESPONSE produces field 11.
		if (tmp10 != AppProtos.NotificationUserPartyInvite.MsgType.REQUEST)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			switch (tmp10)
			{
				// As with source, this REQUEST branch is not reached, because the check above
				// already excludes REQUEST.
				case AppProtos.NotificationUserPartyInvite.MsgType.REQUEST: ProtoWriter.WriteInt32((int)global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST, writer); break;
				case AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE: ProtoWriter.WriteInt32((int)global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE, writer); break;
				// A value outside REQUEST and RESPONSE throws here, after the header for field 11
				// has already been written.
				default: ProtoWriter.ThrowEnumException(writer, tmp10); break;
			}
		}
		// choice is a plain int32 and zero is omitted, so a reader cannot tell an explicit 0 from
		// an absent field 12.
		int tmp11 = obj.choice;
		if (tmp11 != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)tmp11, writer);
		}
		// Retained unknown fields go last, after every known field.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Mirrors the writer above. It reads fields 1 to 12 into obj, or into an instance created on
	/// the first field, and sends unrecognised numbers to extension data.
	/// </summary>
	static global::AppProtos.NotificationUserPartyInvite ReadNotificationUserPartyInvite(global::AppProtos.NotificationUserPartyInvite obj, ProtoReader reader)
	{
		// Both enum holders start at their enum's zero value and are declared before the loop so
		// that the field 5 and field 11 branches can assign them.
		global::AppProtos.SourceType tmp13 = default(global::AppProtos.SourceType);
		global::AppProtos.NotificationUserPartyInvite.MsgType tmp17 = default(global::AppProtos.NotificationUserPartyInvite.MsgType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
			case 1:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp1 = reader.ReadString(); if (tmp1 != null) obj.id = tmp1;
			break;
			case 2:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp = reader.ReadString(); if (tmp != null) obj.senderId = tmp;
			break;
			case 3:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Repeated field 3 is read exactly as in the guild-update reader, appending to any
			// list the object already holds.
			List<string> tmp2 = obj.receiverIds ?? new List<string>();
			int nonPacked = reader.FieldNumber;
			do { tmp2.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(nonPacked));
			break;
			case 4:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp3 = reader.ReadString(); if (tmp3 != null) obj.message = tmp3;
			break;
			case 5:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			int tmp4 = reader.ReadInt32();
			switch (tmp4)
			{
				case (int)global::AppProtos.SourceType.ORIGINAL: tmp13 = global::AppProtos.SourceType.ORIGINAL; break;
				case (int)global::AppProtos.SourceType.FOLLOWUP: tmp13 = global::AppProtos.SourceType.FOLLOWUP; break;
				default: reader.ThrowEnumException(typeof(global::AppProtos.SourceType), tmp4); break;
			}
			obj.source = tmp13;
			break;
			case 6:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp14 = reader.ReadString(); if (tmp14 != null) obj.senderName = tmp14;
			break;
			case 7:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			long tmp15 = reader.ReadInt64();
			obj.dateCreated = (global::System.Int64)tmp15;
			break;
			case 8:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			long tmp16 = reader.ReadInt64();
			obj.timeToLive = (global::System.Int64)tmp16;
			break;
			case 9:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp18 = reader.ReadString(); if (tmp18 != null) obj.title = tmp18;
			break;
			case 10:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Repeated field 10 uses the same single-pass run reading, keyed on the current field
			// number.
			List<string> tmp19 = obj.parameters ?? new List<string>();
			int repeated = reader.FieldNumber;
			do { tmp19.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(repeated));
			break;
			case 11:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Field 11 follows the same rule as field 5: only REQUEST and RESPONSE are accepted,
			// and anything else throws.
			int tmp20 = reader.ReadInt32();
			switch (tmp20)
			{
				case (int)global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST: tmp17 = global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST; break;
				case (int)global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE: tmp17 = global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE; break;
				default: reader.ThrowEnumException(typeof(global::AppProtos.NotificationUserPartyInvite.MsgType), tmp20); break;
			}
			// msgType changes only after the switch accepts the number, so an invalid value leaves
			// it untouched.
			obj.msgType = tmp17;
			break;
			case 12:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Any int32 is stored, including 0 and negatives. Field 12 has no range check.
			int tmp21 = reader.ReadInt32();
			obj.choice = (int)tmp21;
			break;
			default:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			reader.AppendExtensionData(obj);
			break;
		}
		// Ensures the caller gets an object even from an empty input.
		if (obj == null) {var __found = new global::AppProtos.NotificationUserPartyInvite(); ProtoReader.NoteObject(__found, reader); obj = __found;}
		return obj;
	}
	/// <summary>
	/// A standalone enum is always written as field 1, even when it holds the default REQUEST. This
	/// differs from the member field, which skips REQUEST.
	/// </summary>
	static void WriteMsgType(global::AppProtos.NotificationUserPartyInvite.MsgType obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (obj)
		{
			case global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST: ProtoWriter.WriteInt32((int)global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST, writer); break;
			case global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE: ProtoWriter.WriteInt32((int)global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, obj); break;
		}
	}
	/// <summary>
	/// Reads one bare int32 without a field-header loop, so the reader must already be positioned
	/// at the value. The obj argument is not consulted, and the result depends only on the number
	/// read.
	/// </summary>
	static global::AppProtos.NotificationUserPartyInvite.MsgType ReadMsgType(global::AppProtos.NotificationUserPartyInvite.MsgType obj, ProtoReader reader)
	{
		global::AppProtos.NotificationUserPartyInvite.MsgType tmp = default(global::AppProtos.NotificationUserPartyInvite.MsgType);
		int tmp1 = reader.ReadInt32();
		switch (tmp1)
		{
			case (int)global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST: tmp = global::AppProtos.NotificationUserPartyInvite.MsgType.REQUEST; break;
			case (int)global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE: tmp = global::AppProtos.NotificationUserPartyInvite.MsgType.RESPONSE; break;
			// An unknown number throws here, so the method returns only REQUEST or RESPONSE.
			default: reader.ThrowEnumException(typeof(global::AppProtos.NotificationUserPartyInvite.MsgType), tmp1); break;
		}
		return tmp;
	}
	/// <summary>
	/// Writes a NotificationUserPrivateMsg with fields 1 to 10, using the same numbers and skip
	/// rules as the party-invite writer. There is no field 11 or 12.
	/// </summary>
	static void WriteNotificationUserPrivateMsg(global::AppProtos.NotificationUserPrivateMsg obj, ProtoWriter writer)
	{
		// As in the other writers, a derived-class instance is rejected before output starts.
		if(obj.GetType() != typeof(global::AppProtos.NotificationUserPrivateMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationUserPrivateMsg), obj.GetType());
		string tmp = obj.id;
		if (tmp != null && tmp != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(tmp, writer);
		}
		string tmp1 = obj.senderId;
		if (tmp1 != null && tmp1 != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(tmp1, writer);
		}
		// A null list writes nothing. Otherwise every element is written under its own field 3
		// header.
		List<string> tmp2 = obj.receiverIds;
		if (tmp2 != null) {
			foreach(var x in tmp2)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(x, writer);
			}
		}
		string tmp3 = obj.message;
		if (tmp3 != null && tmp3 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(tmp3, writer);
		}
		AppProtos.SourceType tmp4 = obj.source;
		// ORIGINAL is omitted, so FOLLOWUP is the only value that produces field 5. Any other
		// value throws after the header is written.
		if (tmp4 != AppProtos.SourceType.ORIGINAL)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			switch (tmp4)
			{
				case AppProtos.SourceType.ORIGINAL: ProtoWriter.WriteInt32((int)global::AppProtos.SourceType.ORIGINAL, writer); break;
				case AppProtos.SourceType.FOLLOWUP: ProtoWriter.WriteInt32((int)global::AppProtos.SourceType.FOLLOWUP, writer); break;
				default: ProtoWriter.ThrowEnumException(writer, tmp4); break;
			}
		}
		string tmp5 = obj.senderName;
		if (tmp5 != null && tmp5 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(tmp5, writer);
		}
		long tmp6 = obj.dateCreated;
		if (tmp6 != (global::System.Int64)0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64((long)tmp6, writer);
		}
		long tmp7 = obj.timeToLive;
		// A timeToLive of zero is treated as absent and produces no field 8.
		if (tmp7 != (global::System.Int64)0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64((long)tmp7, writer);
		}
		string tmp8 = obj.title;
		if (tmp8 != null && tmp8 != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(tmp8, writer);
		}
		List<string> tmp9 = obj.parameters;
		if (tmp9 != null) {
			foreach(var x in tmp9)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(x, writer);
			}
		}
		// Unknown fields kept from an earlier read are written after field 10.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads fields 1 to 10 of a private message. Numbers 11 and 12, which the party-invite reader
	/// maps to msgType and choice, end up in extension data here through the default branch.
	/// </summary>
	static global::AppProtos.NotificationUserPrivateMsg ReadNotificationUserPrivateMsg(global::AppProtos.NotificationUserPrivateMsg obj, ProtoReader reader)
	{
		// The source holder starts at the enum's zero value and is assigned only in the field 5
		// branch.
		global::AppProtos.SourceType tmp13 = default(global::AppProtos.SourceType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
			case 1:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp1 = reader.ReadString(); if (tmp1 != null) obj.id = tmp1;
			break;
			case 2:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp = reader.ReadString(); if (tmp != null) obj.senderId = tmp;
			break;
			case 3:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			List<string> tmp2 = obj.receiverIds ?? new List<string>();
			int nonPacked = reader.FieldNumber;
			// Same run reading as the other repeated fields. Consecutive field 3 entries are
			// consumed in one pass.
			do { tmp2.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(nonPacked));
			break;
			case 4:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp3 = reader.ReadString(); if (tmp3 != null) obj.message = tmp3;
			break;
			case 5:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			int tmp4 = reader.ReadInt32();
			switch (tmp4)
			{
				case (int)global::AppProtos.SourceType.ORIGINAL: tmp13 = global::AppProtos.SourceType.ORIGINAL; break;
				case (int)global::AppProtos.SourceType.FOLLOWUP: tmp13 = global::AppProtos.SourceType.FOLLOWUP; break;
				default: reader.ThrowEnumException(typeof(global::AppProtos.SourceType), tmp4); break;
			}
			obj.source = tmp13;
			break;
			case 6:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp14 = reader.ReadString(); if (tmp14 != null) obj.senderName = tmp14;
			break;
			case 7:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			long tmp15 = reader.ReadInt64();
			obj.dateCreated = (global::System.Int64)tmp15;
			break;
			case 8:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			long tmp16 = reader.ReadInt64();
			obj.timeToLive = (global::System.Int64)tmp16;
			break;
			case 9:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			string tmp17 = reader.ReadString(); if (tmp17 != null) obj.title = tmp17;
			break;
			case 10:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			List<string> tmp18 = obj.parameters ?? new List<string>();
			int repeated = reader.FieldNumber;
			do { tmp18.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(repeated));
			break;
			default:
			if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Any number other than 1 to 10 is kept as extension data rather than skipped.
			reader.AppendExtensionData(obj);
			break;
		}
		// Returns a registered instance even when the input held no fields.
		if (obj == null) {var __found = new global::AppProtos.NotificationUserPrivateMsg(); ProtoReader.NoteObject(__found, reader); obj = __found;}
		return obj;
	}
	/// <summary>
	/// Writes field 1 unconditionally, so ONLINE is sent explicitly here. Only the three listed
	/// values are accepted.
	/// </summary>
	static void WriteOnlineStatus(global::AppProtos.OnlineStatus obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (obj)
		{
			case global::AppProtos.OnlineStatus.ONLINE: ProtoWriter.WriteInt32((int)global::AppProtos.OnlineStatus.ONLINE, writer); break;
			case global::AppProtos.OnlineStatus.OFFLINE: ProtoWriter.WriteInt32((int)global::AppProtos.OnlineStatus.OFFLINE, writer); break;
			case global::AppProtos.OnlineStatus.BUSY: ProtoWriter.WriteInt32((int)global::AppProtos.OnlineStatus.BUSY, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, obj); break;
		}
	}
	/// <summary>
	/// Like ReadMsgType, reads a bare int32, ignores obj, and accepts only ONLINE, OFFLINE and
	/// BUSY. Any other number throws.
	/// </summary>
	static global::AppProtos.OnlineStatus ReadOnlineStatus(global::AppProtos.OnlineStatus obj, ProtoReader reader)
	{
		global::AppProtos.OnlineStatus tmp = default(global::AppProtos.OnlineStatus);
		int tmp1 = reader.ReadInt32();
		switch (tmp1)
		{
			case (int)global::AppProtos.OnlineStatus.ONLINE: tmp = global::AppProtos.OnlineStatus.ONLINE; break;
			case (int)global::AppProtos.OnlineStatus.OFFLINE: tmp = global::AppProtos.OnlineStatus.OFFLINE; break;
			case (int)global::AppProtos.OnlineStatus.BUSY: tmp = global::AppProtos.OnlineStatus.BUSY; break;
			default: reader.ThrowEnumException(typeof(global::AppProtos.OnlineStatus), tmp1); break;
		}
		// Reached only when one of the three cases matched, since the default branch throws.
		return tmp;
	}
	/// <summary>
	/// Writes an OnlineStatusRequest as a nested PayloadSecurity in field 1, then each zenmetorIds
	/// string as its own field 2 entry, then any retained unknown fields.
	/// </summary>
	static void WriteOnlineStatusRequest(global::AppProtos.OnlineStatusRequest obj, ProtoWriter writer)
	{
		// A derived-class instance is rejected before anything is written.
		if(obj.GetType() != typeof(global::AppProtos.OnlineStatusRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.OnlineStatusRequest), obj.GetType());
		AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
		// A null payloadSecurity writes nothing for field 1. Unlike strings, no emptiness test
		// applies to it.
		if (tmp != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem opens a length-delimited block and EndSubItem, called with the same
			// token, closes it and settles its length. WritePayloadSecurity must run between the
			// two, and each start needs exactly one matching end.
			SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
			WritePayloadSecurity(tmp, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		List<string> tmp1 = obj.zenmetorIds;
		// Each id is written under its own field 2 header. A null list produces no field 2.
		if (tmp1 != null) {
			foreach(var x in tmp1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(x, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads an OnlineStatusRequest into obj, or into an instance created on the first field, and
	/// always returns a non-null object.
	/// </summary>
	static global::AppProtos.OnlineStatusRequest ReadOnlineStatusRequest(global::AppProtos.OnlineStatusRequest obj, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		switch (field)
		{
			case 1:
			if (obj == null) {var __found = new global::AppProtos.OnlineStatusRequest(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// The current payloadSecurity is passed to the sub-reader, so if field 1 appears
			// twice, the second read is handed the instance produced by the first.
			AppProtos.PayloadSecurity tmp = obj.payloadSecurity;
			// StartSubItem limits reading to the length of field 1's block. The matching
			// EndSubItem lets the outer loop resume after it, so the two calls must stay paired
			// around ReadPayloadSecurity.
			SubItemToken subToken = ProtoReader.StartSubItem(reader);
			AppProtos.PayloadSecurity tmp1 = ReadPayloadSecurity(tmp, reader);
			ProtoReader.EndSubItem(subToken, reader);
			AppProtos.PayloadSecurity tmp2 = tmp1;
			// A null result from the sub-reader keeps the existing value instead of clearing it.
			if (tmp2 != null) obj.payloadSecurity = tmp2;
			break;
			case 2:
			if (obj == null) {var __found = new global::AppProtos.OnlineStatusRequest(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// zenmetorIds values are appended after any entries the object's list already holds.
			List<string> tmp3 = obj.zenmetorIds ?? new List<string>();
			int nonPacked = reader.FieldNumber;
			// Consecutive field 2 entries are read in one pass, and the first different number is
			// left for the outer loop.
			do { tmp3.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(nonPacked));
			break;
			default:
			if (obj == null) {var __found = new global::AppProtos.OnlineStatusRequest(); ProtoReader.NoteObject(__found, reader); obj = __found;}
			// Numbers other than 1 and 2 are stored as extension data for a later write.
			reader.AppendExtensionData(obj);
			break;
		}
		// An empty input still yields a fresh, registered instance.
		if (obj == null) {var __found = new global::AppProtos.OnlineStatusRequest(); ProtoReader.NoteObject(__found, reader); obj = __found;}
		return obj;
	}
}

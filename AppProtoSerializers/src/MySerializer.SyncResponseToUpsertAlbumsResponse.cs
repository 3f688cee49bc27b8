	/*
	 * Converts three message types to and from the protocol buffer wire format using
	 * protobuf-net's ProtoReader and ProtoWriter. A sync response is only read here, while the
	 * album upsert request and response are both written and read. Each Read method loops over
	 * field headers until the reader reports none are left, and dispatches on the field number.
	 * Nested messages are bracketed by StartSubItem and EndSubItem and decoded by sibling Read
	 * methods of the same partial class, and repeated fields are consumed in runs of the same
	 * field number. Each Write method emits fields in ascending number, skips null references and
	 * a zero updateNames, and ends with any unknown fields kept by the matching Read method.
	 */
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Meta;

	public sealed partial class MySerializer : TypeModel
	{
		/// <summary>
		/// Decodes a SyncResponse, merging into message when one is passed and creating one on
		/// demand otherwise. Field 19 is a plain int64 varint. Fields 1 and 14 are single nested
		/// messages. Every other known field (2 to 13, 15 to 18, and 20) is a repeated nested
		/// message decoded by its own Read method.
		/// </summary>
		private static AppProtos.SyncResponse ReadSyncResponse(AppProtos.SyncResponse message, ProtoBuf.ProtoReader reader)
		{
			// ReadFieldHeader returns the next field number, or zero when the message or enclosing
			// sub-item ends, which stops the loop.
			for (int field; (field = reader.ReadFieldHeader()) > 0;)
			{
				switch (field)
				{
				case 1:
				{
					// Every case repeats this null check because the first field seen may be any
					// of them; NoteObject registers the new instance with the reader before its
					// contents are read.
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// The existing payloadSecurity is passed in so that a second occurrence of
					// field 1 merges into it rather than starting over, as protobuf does for
					// singular message fields.
					global::AppProtos.PayloadSecurity current = message.payloadSecurity;
					// StartSubItem reads the length prefix and limits reading to the nested
					// message; EndSubItem must follow so that the outer loop resumes at the byte
					// after it.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::AppProtos.PayloadSecurity security = ReadPayloadSecurity(current, reader);
					ProtoReader.EndSubItem(token, reader);
					// Only a non-null result replaces the field, so the previous value is kept
					// when the nested read yields nothing.
					if (security != null)
					{
						message.payloadSecurity = security;
					}
					break;
				}
				case 2:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Repeated field: each element arrives as its own length-delimited entry
					// tagged with field 2.
					List<global::AppProtos.NotificationServerGeneral> list = message.notificationServerGenerals;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerGeneral>();
					}
					// The current field number is captured so that the loop below keeps reading
					// only while the very next header carries the same number.
					int fieldNumber = reader.FieldNumber;
					do
					{
						// Example: three consecutive field-2 entries are read in one pass of this
						// loop; if a field-3 entry separates them, the later field-2 entries are
						// handled by a new visit to this case from the outer loop.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// null is passed so that each element is decoded into a fresh instance
						// instead of being merged into another one.
						global::AppProtos.NotificationServerGeneral item = ReadNotificationServerGeneral(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Same run-reading pattern as field 2, for field 3 and
					// ReadNotificationServerGift.
					List<global::AppProtos.NotificationServerGift> list = message.notificationServerGifts;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerGift>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationServerGift item = ReadNotificationServerGift(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 4:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationServerEvent> list = message.notificationServerEvents;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerEvent>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationServerEvent item = ReadNotificationServerEvent(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 5:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationServerSpecific> list = message.notificationServerSpecifics;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerSpecific>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationServerSpecific item = ReadNotificationServerSpecific(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 6:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationServerSpecificGift> list = message.notificationServerSpecificGifts;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerSpecificGift>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationServerSpecificGift item = ReadNotificationServerSpecificGift(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 7:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationServerSpecificGems> list = message.notificationServerSpecificGemses;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationServerSpecificGems>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationServerSpecificGems item = ReadNotificationServerSpecificGems(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 8:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGiftGive> list = message.notificationUserGiftGives;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGiftGive>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGiftGive item = ReadNotificationUserGiftGive(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 9:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserFriendInvite> list = message.notificationUserFriendInvites;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserFriendInvite>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserFriendInvite item = ReadNotificationUserFriendInvite(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 10:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGuildApply> list = message.notificationUserGuildApplies;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildApply>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildApply item = ReadNotificationUserGuildApply(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 11:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGuildInvite> list = message.notificationUserGuildInvites;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildInvite>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildInvite item = ReadNotificationUserGuildInvite(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 12:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserPartyInvite> list = message.notificationUserPartyInvites;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserPartyInvite>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserPartyInvite item = ReadNotificationUserPartyInvite(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 13:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserAlbumBroadcast> list = message.notificationUserAlbumBroadcasts;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserAlbumBroadcast>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserAlbumBroadcast item = ReadNotificationUserAlbumBroadcast(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 14:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Field 14 follows the same merge rule as field 1: the current error is passed
					// in and replaced only by a non-null result.
					global::AppProtos.Error current = message.error;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::AppProtos.Error error = ReadError(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (error != null)
					{
						message.error = error;
					}
					break;
				}
				case 15:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Field 15 is repeated like the notification fields, even though it sits after
					// the singular error field in numbering.
					List<global::AppProtos.FriendsOnlineStatus> list = message.friendsOnlineStatus;
					if (list == null)
					{
						list = new List<global::AppProtos.FriendsOnlineStatus>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.FriendsOnlineStatus item = ReadFriendsOnlineStatus(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 16:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGuildJoined> list = message.notificationUserGuildJoined;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildJoined>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildJoined item = ReadNotificationUserGuildJoined(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 17:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGuildLeft> list = message.notificationUserGuildLeft;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildLeft>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildLeft item = ReadNotificationUserGuildLeft(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 18:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					List<global::AppProtos.NotificationUserGuildUpdate> list = message.notificationUserGuildUpdate;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildUpdate>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildUpdate item = ReadNotificationUserGuildUpdate(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 19:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Field 19 is read as a 64-bit varint; a later occurrence overwrites an
					// earlier one, as singular scalars do in protobuf.
					long dateLastUpdated = reader.ReadInt64();
					message.dateLastUpdated = dateLastUpdated;
					break;
				}
				case 20:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					// Field 20 uses the same run-reading pattern; the gap at 19 belongs to the
					// scalar above.
					List<global::AppProtos.NotificationUserGuildProject> list = message.notificationUserGuildProjects;
					if (list == null)
					{
						list = new List<global::AppProtos.NotificationUserGuildProject>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.NotificationUserGuildProject item = ReadNotificationUserGuildProject(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Unknown field numbers are handed to the message's extension storage by
				// AppendExtensionData instead of being dropped, so a writer can emit them again.
				default:
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
			// Reached with message still null only when no field was read at all, for example for
			// a zero-length sub-item; creating an empty instance here means the method never
			// returns null.
			if (message == null)
			{
				ProtoReader.NoteObject(message = new global::AppProtos.SyncResponse(), reader);
			}
			return message;
		}

		/// <summary>
		/// Encodes an UpsertAlbumsRequest with payloadSecurity as field 1, each album as a field-2
		/// entry, and updateNames as field 3.
		/// </summary>
		private static void WriteUpsertAlbumsRequest(AppProtos.UpsertAlbumsRequest message, ProtoBuf.ProtoWriter writer)
		{
			// The type must match exactly; a subclass instance is rejected because no derived
			// types are handled here.
			if (message.GetType() != typeof(global::AppProtos.UpsertAlbumsRequest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UpsertAlbumsRequest), message.GetType());
			}
			AppProtos.PayloadSecurity payloadSecurity = message.payloadSecurity;
			// One token variable is reused for each nested write because every StartSubItem is
			// closed before the next begins.
			SubItemToken token;
			if (payloadSecurity != null)
			{
				// WireType.String marks a length-delimited entry; the header byte for field 1 is
				// (1 << 3) | 2 = 10.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem reserves room for the length prefix and EndSubItem fills it in once
				// the nested body's size is known, so the two calls must stay paired around the
				// nested write.
				token = ProtoWriter.StartSubItem(payloadSecurity, writer);
				WritePayloadSecurity(payloadSecurity, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			List<global::AppProtos.Album> albums = message.albums;
			if (albums != null)
			{
				// Each album gets its own header, so two albums produce two entries tagged (2 <<
				// 3) | 2 = 18. A null or empty list writes nothing.
				foreach (AppProtos.Album item in albums)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					token = ProtoWriter.StartSubItem(item, writer);
					WriteAlbum(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			int updateNames = message.updateNames;
			// Zero is the protobuf default and is left out. On reading, an absent field 3 leaves
			// updateNames untouched. For example, updateNames = 1 writes header 24, that is (3 <<
			// 3) | 0, followed by the varint 1.
			if (updateNames != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(updateNames, writer);
			}
			// Unknown fields kept by the default case of ReadUpsertAlbumsRequest are written after
			// the known ones.
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Inverse of WriteUpsertAlbumsRequest, using the same field numbers; changing a number in
		/// one method requires the same change in the other.
		/// </summary>
		private static AppProtos.UpsertAlbumsRequest ReadUpsertAlbumsRequest(AppProtos.UpsertAlbumsRequest message, ProtoBuf.ProtoReader reader)
		{
			for (int field; (field = reader.ReadFieldHeader()) > 0;)
			{
				switch (field)
				{
				case 1:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsRequest(), reader);
					}
					// Merges into any existing payloadSecurity, as in ReadSyncResponse.
					global::AppProtos.PayloadSecurity current = message.payloadSecurity;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::AppProtos.PayloadSecurity security = ReadPayloadSecurity(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (security != null)
					{
						message.payloadSecurity = security;
					}
					break;
				}
				case 2:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsRequest(), reader);
					}
					// Albums are read in runs of consecutive field-2 entries, each decoded fresh
					// by ReadAlbum.
					List<global::AppProtos.Album> list = message.albums;
					if (list == null)
					{
						list = new List<global::AppProtos.Album>();
					}
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.Album item = ReadAlbum(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsRequest(), reader);
					}
					// Read as an int32 varint to match WriteInt32 in the writer.
					int updateNames = reader.ReadInt32();
					message.updateNames = updateNames;
					break;
				}
				// Any field other than 1 to 3 goes to extension storage, so fields unknown to this
				// reader still reach WriteUpsertAlbumsRequest.
				default:
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsRequest(), reader);
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
			// Guarantees a non-null result even when the input holds no fields.
			if (message == null)
			{
				ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsRequest(), reader);
			}
			return message;
		}

		/// <summary>
		/// Response numbering differs from the request: error takes field 2 and albums move to
		/// field 3, so request and response bytes cannot be read with each other's method.
		/// </summary>
		private static void WriteUpsertAlbumsResponse(AppProtos.UpsertAlbumsResponse message, ProtoBuf.ProtoWriter writer)
		{
			if (message.GetType() != typeof(global::AppProtos.UpsertAlbumsResponse))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UpsertAlbumsResponse), message.GetType());
			}
			AppProtos.PayloadSecurity payloadSecurity = message.payloadSecurity;
			SubItemToken token;
			if (payloadSecurity != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				token = ProtoWriter.StartSubItem(payloadSecurity, writer);
				WritePayloadSecurity(payloadSecurity, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// Error is written only when set, with header (2 << 3) | 2 = 18 and a length prefix
			// filled in by EndSubItem.
			AppProtos.Error error = message.error;
			if (error != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				token = ProtoWriter.StartSubItem(error, writer);
				WriteError(error, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			List<global::AppProtos.Album> albums = message.albums;
			if (albums != null)
			{
				// Each album is tagged with field 3, giving header (3 << 3) | 2 = 26 per entry.
				foreach (AppProtos.Album item in albums)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					token = ProtoWriter.StartSubItem(item, writer);
					WriteAlbum(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Re-emits unknown fields kept by ReadUpsertAlbumsResponse.
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Mirrors WriteUpsertAlbumsResponse field by field: 1 is payloadSecurity, 2 is error, and
		/// 3 is the repeated albums.
		/// </summary>
		private static AppProtos.UpsertAlbumsResponse ReadUpsertAlbumsResponse(AppProtos.UpsertAlbumsResponse message, ProtoBuf.ProtoReader reader)
		{
			for (int field; (field = reader.ReadFieldHeader()) > 0;)
			{
				switch (field)
				{
				case 1:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsResponse(), reader);
					}
					global::AppProtos.PayloadSecurity current = message.payloadSecurity;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::AppProtos.PayloadSecurity security = ReadPayloadSecurity(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (security != null)
					{
						message.payloadSecurity = security;
					}
					break;
				}
				case 2:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsResponse(), reader);
					}
					// The current error is passed in so that repeated occurrences of field 2
					// merge, and it is replaced only by a non-null result.
					global::AppProtos.Error current = message.error;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					global::AppProtos.Error error = ReadError(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (error != null)
					{
						message.error = error;
					}
					break;
				}
				case 3:
				{
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsResponse(), reader);
					}
					List<global::AppProtos.Album> list = message.albums;
					if (list == null)
					{
						list = new List<global::AppProtos.Album>();
					}
					// Consecutive field-3 entries are consumed in one loop; a non-consecutive one
					// re-enters this case.
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						global::AppProtos.Album item = ReadAlbum(null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Unknown fields are kept on the message for later writing, as in the other
				// readers.
				default:
					if (message == null)
					{
						ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsResponse(), reader);
					}
					reader.AppendExtensionData(message);
					break;
				}
			}
			// Returns an empty response rather than null when nothing was read.
			if (message == null)
			{
				ProtoReader.NoteObject(message = new global::AppProtos.UpsertAlbumsResponse(), reader);
			}
			return message;
		}
	}

/*
 * Converts the save types SaveGroup, SaveSection, SongInfo, TweetInfo, WeekendEvent and the others
 * here to and from the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader,
 * with one Write and one Read method per type. Each Write method emits the type's fields in
 * field-number order and skips values that are zero, false, null or empty. It then appends any
 * unknown fields kept from an earlier read. Each Read method loops over field headers until the
 * reader reports the end of the current message, creates the object lazily and sends unrecognised
 * field numbers to extension data. Nested messages and lists of them travel as length-delimited
 * sub-items, with the parent's method calling the child's, as SaveGroup does with SaveSection and
 * WeekendEvents does with WeekendEvent. The methods keep no state of their own; position and
 * nesting live in the reader or writer passed in.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyPlayerSerializer : TypeModel {
	/// <summary>
	/// Encodes one SaveGroup's fields into dest at the writer's current level; framing for the
	/// group itself comes from whoever calls it, just as this method frames each SaveSection it
	/// writes.
	/// </summary>
	private static void WriteSaveGroup(PlayerSave.SaveGroup instance, ProtoWriter dest) {
		// Only the exact SaveGroup type passes; a subclass instance throws through
		// ThrowUnexpectedSubtype, because this method encodes only the fields declared on
		// SaveGroup. The same guard opens each writer in this class.
		if(instance.GetType() != typeof(PlayerSave.SaveGroup)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.SaveGroup), instance.GetType());
		string groupName = instance.groupName;
		// Null and empty names are both left out, so the two cannot be told apart after a round
		// trip: the reader never assigns groupName, and it keeps whatever a new SaveGroup starts
		// with.
		if (groupName != null && groupName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(groupName, dest);
		}
		List<PlayerSave.SaveSection> sections = instance.sections;
		// A null list and an empty list both write nothing; a non-empty list is written in its own
		// order, which the reader keeps by appending items in arrival order.
		if (sections != null) {
			using (List<PlayerSave.SaveSection>.Enumerator en = sections.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.SaveSection el = en.Current;
				// Sections are written unpacked: every element gets its own field-2 header with
				// the length-delimited wire type, so three sections produce three separate field-2
				// records.
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				// StartSubItem and EndSubItem must pair around exactly one nested message; the
				// writer uses the token to frame the section's bytes with their length and to
				// return to the group's level afterwards.
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteSaveSection(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		// Fields the reader did not recognise were stored on the instance as extension data;
		// writing them back here, after the known fields, lets unknown data survive a
		// read-then-write cycle.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads SaveGroup fields until the current message ends and returns the object they fill.
	/// Passing an existing instance merges into it, and passing null gets a fresh object, which is
	/// how the list readers in this class call the per-element readers.
	/// </summary>
	private static PlayerSave.SaveGroup ReadSaveGroup(PlayerSave.SaveGroup instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns zero at the end of the current sub-item or of the stream, which
		// ends the loop; any positive value is the field number of the next field.
		while ((num = source.ReadFieldHeader()) > 0) {
			// The object is created only once a field is seen, and NoteObject registers it with
			// the reader straight after construction, before any of its fields are filled.
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.SaveGroup(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.groupName = text;
					}
					break;
				}
				case 2: {
					List<PlayerSave.SaveSection> field = instance.sections;
					if (field == null) {
						field = new List<PlayerSave.SaveSection>();
					}
					// The field number is captured so the loop below keeps consuming items only
					// while the very next header repeats it.
					int fieldNumber = source.FieldNumber;
					// Consecutive field-2 records are read in one pass; with three sections
					// written back to back, the loop runs three times and adds them in the order
					// they were written.
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Passing null makes ReadSaveSection build a new section for every
						// element; its own header loop stops at the end of this sub-item because
						// ReadFieldHeader returns zero there.
						PlayerSave.SaveSection el = MyPlayerSerializer.ReadSaveSection(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					// Unknown field numbers are copied into the instance's extension data instead
					// of being dropped, so WriteSaveGroup can emit them again.
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		// A message with no fields at all, such as a group written with a null name and no
		// sections, still comes back as a new non-null SaveGroup.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.SaveGroup(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a section's type id and its component bytes; the bytes are opaque to this method and
	/// are written exactly as given.
	/// </summary>
	private static void WriteSaveSection(PlayerSave.SaveSection instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.SaveSection)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.SaveSection), instance.GetType());
		int typeId = instance.typeId;
		// A typeId of zero is left out and reads back as whatever a new SaveSection holds;
		// negative ids go out as int32 varints, which protobuf encodes in ten bytes.
		if (typeId != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(typeId, dest);
		}
		byte[] componentData = instance.componentData;
		// Unlike the string fields, only null is skipped: an empty array is still written as a
		// field-2 header followed by a zero length.
		if (componentData != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteBytes(componentData, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.SaveSection ReadSaveSection(PlayerSave.SaveSection instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.SaveSection(), source);
			}
			switch (num) {
				case 1:
					instance.typeId = source.ReadInt32();
					break;
				case 2:
					// AppendBytes joins the bytes it reads onto any array already in
					// componentData, so a field 2 that appears twice, or an instance passed in
					// with data, ends up with the bytes concatenated rather than replaced.
					instance.componentData = ProtoReader.AppendBytes(instance.componentData, source);
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.SaveSection(), source);
		}
		return instance;
	}
	/// <summary>
	/// Each scalar field in this message is written only when it differs from its zero value, in
	/// field-number order from 1 to 6.
	/// </summary>
	private static void WriteSongFinishedBracketChangeMessageSaveData(PlayerSave.SongFinishedBracketChangeMessageSaveData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.SongFinishedBracketChangeMessageSaveData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.SongFinishedBracketChangeMessageSaveData), instance.GetType());
		string albumID = instance.albumID;
		if (albumID != null && albumID != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(albumID, dest);
		}
		// dateCreated is written as a 64-bit varint; this code gives it no unit, and zero is
		// treated as absent.
		long dateCreated = instance.dateCreated;
		if (dateCreated != 0L) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(dateCreated, dest);
		}
		int finalBracketRank = instance.finalBracketRank;
		if (finalBracketRank != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(finalBracketRank, dest);
		}
		int finalGlobalRank = instance.finalGlobalRank;
		if (finalGlobalRank != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(finalGlobalRank, dest);
		}
		bool acknowledged = instance.acknowledged;
		// Only a true flag is written; for example, acknowledged = true with finalBracketRank = 3
		// and every other field at zero yields just a field-3 record and a field-5 record.
		if (acknowledged != false) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(acknowledged, dest);
		}
		int bracketSongCount = instance.bracketSongCount;
		if (bracketSongCount != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bracketSongCount, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.SongFinishedBracketChangeMessageSaveData ReadSongFinishedBracketChangeMessageSaveData(PlayerSave.SongFinishedBracketChangeMessageSaveData instance, ProtoReader source) {
		int num;
		// Fields may arrive in any order; each case simply assigns, so if a field number repeats,
		// the last value read wins.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.SongFinishedBracketChangeMessageSaveData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.albumID = text;
					}
					break;
				}
				case 2:
					instance.dateCreated = source.ReadInt64();
					break;
				case 3:
					instance.finalBracketRank = source.ReadInt32();
					break;
				case 4:
					instance.finalGlobalRank = source.ReadInt32();
					break;
				case 5:
					instance.acknowledged = source.ReadBoolean();
					break;
				case 6:
					instance.bracketSongCount = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.SongFinishedBracketChangeMessageSaveData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a song record's twelve fields in field-number order, so the promo project list lands
	/// between the flag at field 6 and the album id at field 8.
	/// </summary>
	private static void WriteSongInfo(PlayerSave.SongInfo instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.SongInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.SongInfo), instance.GetType());
		string songName = instance.songName;
		if (songName != null && songName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(songName, dest);
		}
		string songDescription1 = instance.songDescription1;
		if (songDescription1 != null && songDescription1 != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(songDescription1, dest);
		}
		string songDescription2 = instance.songDescription2;
		if (songDescription2 != null && songDescription2 != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(songDescription2, dest);
		}
		int songSales = instance.songSales;
		if (songSales != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(songSales, dest);
		}
		bool isGeneric = instance.isGeneric;
		if (isGeneric != false) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isGeneric, dest);
		}
		bool isFinished = instance.isFinished;
		if (isFinished != false) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isFinished, dest);
		}
		List<PlayerSave.PromoProject> projectCycle = instance.projectCycle;
		if (projectCycle != null) {
			// Each promo project becomes its own length-delimited field-7 record, encoded by
			// WritePromoProject inside a sub-item.
			using (List<PlayerSave.PromoProject>.Enumerator en = projectCycle.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.PromoProject el = en.Current;
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WritePromoProject(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		string albumID = instance.albumID;
		if (albumID != null && albumID != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(albumID, dest);
		}
		int bracketWeight = instance.bracketWeight;
		if (bracketWeight != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(bracketWeight, dest);
		}
		string bracketKey = instance.bracketKey;
		if (bracketKey != null && bracketKey != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(bracketKey, dest);
		}
		// serverSideVoterSales is 64-bit and written with WriteInt64, so a value above
		// int.MaxValue keeps its full width on the wire.
		long serverSideVoterSales = instance.serverSideVoterSales;
		if (serverSideVoterSales != 0L) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt64(serverSideVoterSales, dest);
		}
		string globalKey = instance.globalKey;
		if (globalKey != null && globalKey != "") {
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(globalKey, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.SongInfo ReadSongInfo(PlayerSave.SongInfo instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.SongInfo(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.songName = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.songDescription1 = text;
					}
					break;
				}
				case 3: {
					string text = source.ReadString();
					if (text != null) {
						instance.songDescription2 = text;
					}
					break;
				}
				case 4:
					instance.songSales = source.ReadInt32();
					break;
				case 5:
					instance.isGeneric = source.ReadBoolean();
					break;
				case 6:
					instance.isFinished = source.ReadBoolean();
					break;
				case 7: {
					List<PlayerSave.PromoProject> field = instance.projectCycle;
					if (field == null) {
						field = new List<PlayerSave.PromoProject>();
					}
					// Consecutive field-7 records are read as a run, as the sections are in
					// ReadSaveGroup, each through ReadPromoProject with null so every element is a
					// new object.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.PromoProject el = MyPlayerSerializer.ReadPromoProject(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 8: {
					string text = source.ReadString();
					if (text != null) {
						instance.albumID = text;
					}
					break;
				}
				case 9:
					instance.bracketWeight = source.ReadInt32();
					break;
				case 10: {
					string text = source.ReadString();
					if (text != null) {
						instance.bracketKey = text;
					}
					break;
				}
				case 11:
					instance.serverSideVoterSales = source.ReadInt64();
					break;
				case 12: {
					string text = source.ReadString();
					if (text != null) {
						instance.globalKey = text;
					}
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.SongInfo(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a vote notice; dateCreated and currentServerSalesFromVotes use 64-bit varints, and
	/// the rest are int32 or bool varints, each omitted at zero or false.
	/// </summary>
	private static void WriteSongVoteReceivedMessage(PlayerSave.SongVoteReceivedMessage instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.SongVoteReceivedMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.SongVoteReceivedMessage), instance.GetType());
		string albumID = instance.albumID;
		if (albumID != null && albumID != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(albumID, dest);
		}
		long dateCreated = instance.dateCreated;
		if (dateCreated != 0L) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt64(dateCreated, dest);
		}
		int newVotes = instance.newVotes;
		if (newVotes != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(newVotes, dest);
		}
		int currentVotes = instance.currentVotes;
		if (currentVotes != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentVotes, dest);
		}
		bool acknowledged = instance.acknowledged;
		if (acknowledged != false) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(acknowledged, dest);
		}
		long currentServerSalesFromVotes = instance.currentServerSalesFromVotes;
		if (currentServerSalesFromVotes != 0L) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt64(currentServerSalesFromVotes, dest);
		}
		// songExpired is written only when true; when the field is absent, the reader leaves
		// songExpired as the new object has it.
		bool songExpired = instance.songExpired;
		if (songExpired != false) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(songExpired, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.SongVoteReceivedMessage ReadSongVoteReceivedMessage(PlayerSave.SongVoteReceivedMessage instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.SongVoteReceivedMessage(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.albumID = text;
					}
					break;
				}
				case 2:
					instance.dateCreated = source.ReadInt64();
					break;
				case 3:
					instance.newVotes = source.ReadInt32();
					break;
				case 4:
					instance.currentVotes = source.ReadInt32();
					break;
				case 5:
					instance.acknowledged = source.ReadBoolean();
					break;
				case 6:
					instance.currentServerSalesFromVotes = source.ReadInt64();
					break;
				case 7:
					instance.songExpired = source.ReadBoolean();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.SongVoteReceivedMessage(), source);
		}
		return instance;
	}
	/// <summary>
	/// Both key and value follow the empty-string rule, so a pair with key "" and value "x" is
	/// written as a lone field-2 record, and an all-empty pair as an empty message.
	/// </summary>
	private static void WriteStringStringPair(PlayerSave.StringStringPair instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.StringStringPair)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.StringStringPair), instance.GetType());
		string key = instance.key;
		if (key != null && key != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(key, dest);
		}
		string value = instance.value;
		if (value != null && value != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// A key-only or value-only message yields a pair whose other member stays as constructed,
	/// since the reader assigns only the fields it sees.
	/// </summary>
	private static PlayerSave.StringStringPair ReadStringStringPair(PlayerSave.StringStringPair instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.StringStringPair(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.key = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.value = text;
					}
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.StringStringPair(), source);
		}
		return instance;
	}
	/// <summary>
	/// The save data is only a list of active categories, each written as a field-1 sub-item
	/// through WriteActiveCategory.
	/// </summary>
	private static void WriteTaskManagerSaveData(PlayerSave.TaskManagerSaveData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.TaskManagerSaveData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.TaskManagerSaveData), instance.GetType());
		List<PlayerSave.ActiveCategory> activeCategories = instance.activeCategories;
		if (activeCategories != null) {
			using (List<PlayerSave.ActiveCategory>.Enumerator en = activeCategories.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ActiveCategory el = en.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteActiveCategory(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.TaskManagerSaveData ReadTaskManagerSaveData(PlayerSave.TaskManagerSaveData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.TaskManagerSaveData(), source);
			}
			switch (num) {
				case 1: {
					List<PlayerSave.ActiveCategory> field = instance.activeCategories;
					if (field == null) {
						field = new List<PlayerSave.ActiveCategory>();
					}
					// Consecutive field-1 records are read in one run, each through
					// ReadActiveCategory with null, so every element is a new object appended in
					// stream order.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.ActiveCategory el = MyPlayerSerializer.ReadActiveCategory(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.TaskManagerSaveData(), source);
		}
		return instance;
	}
	private static void WriteTaskSaveData(PlayerSave.TaskSaveData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.TaskSaveData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.TaskSaveData), instance.GetType());
		int totalClicks = instance.totalClicks;
		if (totalClicks != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(totalClicks, dest);
		}
		uint cooldownLeft = instance.cooldownLeft;
		// cooldownLeft is unsigned, so WriteUInt32 encodes it as a plain varint of at most five
		// bytes, even for values at or above 2^31.
		if (cooldownLeft != (uint)0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(cooldownLeft, dest);
		}
		bool isActive = instance.isActive;
		if (isActive != false) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isActive, dest);
		}
		bool isDisabled = instance.isDisabled;
		if (isDisabled != false) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isDisabled, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.TaskSaveData ReadTaskSaveData(PlayerSave.TaskSaveData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.TaskSaveData(), source);
			}
			switch (num) {
				case 1:
					instance.totalClicks = source.ReadInt32();
					break;
				case 2:
					instance.cooldownLeft = source.ReadUInt32();
					break;
				case 3:
					instance.isActive = source.ReadBoolean();
					break;
				case 4:
					instance.isDisabled = source.ReadBoolean();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.TaskSaveData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Mixes varint, fixed 32-bit and string fields; the two floats use the Fixed32 wire type, so
	/// each costs a header plus exactly four bytes.
	/// </summary>
	private static void WriteTweetInfo(PlayerSave.TweetInfo instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.TweetInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.TweetInfo), instance.GetType());
		ulong startTime = instance.startTime;
		// startTime is an unsigned 64-bit value written with WriteUInt64; zero is treated as
		// unset.
		if (startTime != (ulong)0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt64(startTime, dest);
		}
		uint duration = instance.duration;
		if (duration != (uint)0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(duration, dest);
		}
		float fame = instance.fame;
		// The zero test uses float equality, so -0f also counts as zero and is left out, while NaN
		// compares unequal to zero and is written.
		if (fame != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fame, dest);
		}
		int tweetListIndex = instance.tweetListIndex;
		if (tweetListIndex != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(tweetListIndex, dest);
		}
		string tweetListFile = instance.tweetListFile;
		if (tweetListFile != null && tweetListFile != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(tweetListFile, dest);
		}
		string body = instance.body;
		if (body != null && body != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(body, dest);
		}
		string hashtags = instance.hashtags;
		if (hashtags != null && hashtags != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(hashtags, dest);
		}
		string additionalEvents = instance.additionalEvents;
		if (additionalEvents != null && additionalEvents != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(additionalEvents, dest);
		}
		float fameBonus = instance.fameBonus;
		if (fameBonus != 0f) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fameBonus, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.TweetInfo ReadTweetInfo(PlayerSave.TweetInfo instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.TweetInfo(), source);
			}
			switch (num) {
				case 1:
					instance.startTime = source.ReadUInt64();
					break;
				case 2:
					instance.duration = source.ReadUInt32();
					break;
				case 3:
					// ReadSingle reads the four-byte Fixed32 value the writer produced for field
					// 3; fameBonus at field 9 is read the same way.
					instance.fame = source.ReadSingle();
					break;
				case 4:
					instance.tweetListIndex = source.ReadInt32();
					break;
				case 5: {
					string text = source.ReadString();
					if (text != null) {
						instance.tweetListFile = text;
					}
					break;
				}
				case 6: {
					string text = source.ReadString();
					if (text != null) {
						instance.body = text;
					}
					break;
				}
				case 7: {
					string text = source.ReadString();
					if (text != null) {
						instance.hashtags = text;
					}
					break;
				}
				case 8: {
					string text = source.ReadString();
					if (text != null) {
						instance.additionalEvents = text;
					}
					break;
				}
				case 9:
					instance.fameBonus = source.ReadSingle();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.TweetInfo(), source);
		}
		return instance;
	}
	/// <summary>
	/// The table is a repeated list of IntIntPair entries under field 1; entries keep their list
	/// order, and duplicates are written as they stand, because no key lookup happens here.
	/// </summary>
	private static void WriteVariableTable(PlayerSave.VariableTable instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.VariableTable)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.VariableTable), instance.GetType());
		List<PlayerSave.IntIntPair> VarTable = instance.VarTable;
		if (VarTable != null) {
			using (List<PlayerSave.IntIntPair>.Enumerator en = VarTable.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.IntIntPair el = en.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteIntIntPair(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.VariableTable ReadVariableTable(PlayerSave.VariableTable instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.VariableTable(), source);
			}
			switch (num) {
				case 1: {
					List<PlayerSave.IntIntPair> field = instance.VarTable;
					if (field == null) {
						field = new List<PlayerSave.IntIntPair>();
					}
					// Consecutive field-1 entries are read as a run, each through ReadIntIntPair
					// with null, and appended in the order they appear.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.IntIntPair el = MyPlayerSerializer.ReadIntIntPair(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.VariableTable(), source);
		}
		return instance;
	}
	/// <summary>
	/// The point (0, 0) writes no fields at all, leaving an empty message, and ReadVector2 then
	/// returns a new Vector2 from its after-loop branch; (3, 0) writes only field 1.
	/// </summary>
	private static void WriteVector2(PlayerSave.Vector2 instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.Vector2)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.Vector2), instance.GetType());
		int x = instance.x;
		if (x != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Negative coordinates go out as int32 varints, which protobuf widens to ten bytes, so
			// (-1, -1) costs two headers plus twenty bytes.
			ProtoWriter.WriteInt32(x, dest);
		}
		int y = instance.y;
		if (y != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(y, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.Vector2 ReadVector2(PlayerSave.Vector2 instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.Vector2(), source);
			}
			switch (num) {
				case 1:
					instance.x = source.ReadInt32();
					break;
				case 2:
					instance.y = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.Vector2(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one event, with its points, a list of reward flags, an enabled flag, a start and end
	/// time and a time zone; WriteWeekendEvents calls it once per event inside a sub-item.
	/// </summary>
	private static void WriteWeekendEvent(PlayerSave.WeekendEvent instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.WeekendEvent)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.WeekendEvent), instance.GetType());
		string name = instance.name;
		if (name != null && name != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		float pointsCollectedLast = instance.pointsCollectedLast;
		if (pointsCollectedLast != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(pointsCollectedLast, dest);
		}
		float pointsCollected = instance.pointsCollected;
		if (pointsCollected != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(pointsCollected, dest);
		}
		List<bool> rewardCollected = instance.rewardCollected;
		if (rewardCollected != null) {
			// The flags are written unpacked, each with its own field-4 header, and false entries
			// are written too, unlike the scalar bools; [true, false, true] becomes three field-4
			// records and reads back with its positions intact.
			using (List<bool>.Enumerator en = rewardCollected.GetEnumerator()) { while (en.MoveNext()) { bool el = en.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(el, dest);
			} }
		}
		bool isEnabled = instance.isEnabled;
		if (isEnabled != false) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isEnabled, dest);
		}
		// startTime and endTime are signed 64-bit varints; this code sets no unit and no ordering
		// rule between them.
		long startTime = instance.startTime;
		if (startTime != 0L) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt64(startTime, dest);
		}
		long endTime = instance.endTime;
		if (endTime != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt64(endTime, dest);
		}
		// A negative timeZone is written as a ten-byte varint, as protobuf does for any negative
		// int32; zero is left out.
		int timeZone = instance.timeZone;
		if (timeZone != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(timeZone, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.WeekendEvent ReadWeekendEvent(PlayerSave.WeekendEvent instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.WeekendEvent(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.name = text;
					}
					break;
				}
				case 2:
					instance.pointsCollectedLast = source.ReadSingle();
					break;
				case 3:
					instance.pointsCollected = source.ReadSingle();
					break;
				case 4: {
					List<bool> field = instance.rewardCollected;
					if (field == null) {
						field = new List<bool>();
					}
					// The reader accepts both encodings of a repeated bool: a Variant wire type
					// means the unpacked form this class writes, one header per flag, and a String
					// wire type means a packed block of flags under a single header.
					if (source.WireType != WireType.String) {
						int fieldNumber = source.FieldNumber;
						// Unpacked flags are read as a run of consecutive field-4 records, the
						// same way the message lists are read.
						do {
							field.Add(source.ReadBoolean());
						} while (source.TryReadFieldHeader(fieldNumber));
					} else {
						// The packed block is opened as a sub-item so its length bounds the loop,
						// and EndSubItem must follow to return the reader to the event's level.
						SubItemToken l = ProtoReader.StartSubItem(source);
						// HasSubValue reports whether the packed block still holds another Variant
						// value, so the loop reads flags until the block's length is used up.
						while (ProtoReader.HasSubValue(WireType.Variant, source)) {
							field.Add(source.ReadBoolean());
						}
						ProtoReader.EndSubItem(l, source);
					}
					break;
				}
				case 5:
					instance.isEnabled = source.ReadBoolean();
					break;
				case 6:
					instance.startTime = source.ReadInt64();
					break;
				case 7:
					instance.endTime = source.ReadInt64();
					break;
				case 8:
					instance.timeZone = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.WeekendEvent(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the current event's name and then every event as a field-2 sub-item; currentEvent is
	/// a plain string, and this code does not check it against the events' names.
	/// </summary>
	private static void WriteWeekendEvents(PlayerSave.WeekendEvents instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.WeekendEvents)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.WeekendEvents), instance.GetType());
		string currentEvent = instance.currentEvent;
		if (currentEvent != null && currentEvent != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(currentEvent, dest);
		}
		List<PlayerSave.WeekendEvent> events = instance.events;
		if (events != null) {
			using (List<PlayerSave.WeekendEvent>.Enumerator en = events.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.WeekendEvent el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteWeekendEvent(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.WeekendEvents ReadWeekendEvents(PlayerSave.WeekendEvents instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.WeekendEvents(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.currentEvent = text;
					}
					break;
				}
				case 2: {
					List<PlayerSave.WeekendEvent> field = instance.events;
					if (field == null) {
						field = new List<PlayerSave.WeekendEvent>();
					}
					// Consecutive field-2 records are read as a run, each through ReadWeekendEvent
					// with null, so every event is a new object, added in the order it appears.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.WeekendEvent el = MyPlayerSerializer.ReadWeekendEvent(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.WeekendEvents(), source);
		}
		return instance;
	}
}

/*
 * Reads and writes protocol buffer bytes for nine PlayerSave message types, through one static
 * Write and one static Read method per type on the MyPlayerSerializer type model. Each Write emits
 * the non-default fields in ascending field number, nests a child message by calling that child's
 * Write between StartSubItem and EndSubItem, and ends with any unknown fields kept from an earlier
 * read. Each Read loops over field headers until the current message or sub-item ends, switches on
 * the field number and recurses into the child Read methods for nested data. The number and wire
 * type written for a property must match the case that reads it, or saved data decodes into the
 * wrong property.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyPlayerSerializer : TypeModel {
	/// <summary>
	/// Writes fields 1 to 4 as varints and each taskSaveData entry as a length-delimited field 5
	/// record. Zero ints are skipped: with maxActiveTasks = 0, activeCategoryId = 7 and nothing
	/// else set, the output is just 0x10 0x07, the tag (2 &lt;&lt; 3) | 0 = 16 followed by the
	/// value.
	/// </summary>
	private static void WriteActiveCategory(PlayerSave.ActiveCategory instance, ProtoWriter dest) {
		// Any subclass instance is refused by ThrowUnexpectedSubtype, since this method only knows
		// the fields of ActiveCategory itself.
		if(instance.GetType() != typeof(PlayerSave.ActiveCategory)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ActiveCategory), instance.GetType());
		int maxActiveTasks = instance.maxActiveTasks;
		// Zero is the implicit default and is left out; on reading, a missing field 1 leaves the
		// property at whatever the new instance starts with.
		if (maxActiveTasks != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// As a varint, 1 to 127 take one byte, while a negative value is sign-extended to 64
			// bits and takes ten.
			ProtoWriter.WriteInt32(maxActiveTasks, dest);
		}
		int activeCategoryId = instance.activeCategoryId;
		if (activeCategoryId != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(activeCategoryId, dest);
		}
		int activeProjectId = instance.activeProjectId;
		if (activeProjectId != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(activeProjectId, dest);
		}
		int activeCategoryType = instance.activeCategoryType;
		if (activeCategoryType != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(activeCategoryType, dest);
		}
		List<PlayerSave.IntTaskSaveDataPair> taskSaveData = instance.taskSaveData;
		// A null list and an empty list both write nothing; each element gets its own field 5
		// header rather than one packed block.
		if (taskSaveData != null) {
			using (List<PlayerSave.IntTaskSaveDataPair>.Enumerator en = taskSaveData.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.IntTaskSaveDataPair el = en.Current;
				// Wire type String marks a length-delimited record: the tag byte is (5 << 3) | 2 =
				// 42, followed by the element's length and bytes.
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				// StartSubItem opens room for the length prefix and EndSubItem fills it after the
				// nested write; the header, start, write and end calls must stay paired and in
				// this order or the stream's lengths stop matching its contents.
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteIntTaskSaveDataPair(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		// Writes back field numbers this method has no code for, captured in the instance's
		// extension data when it was read, so they survive a load and save.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads an ActiveCategory from the current message or sub-item. A non-null instance is filled
	/// in place; with null, an object is made on the first field or, for an empty message, after
	/// the loop, so the result is never null.
	/// </summary>
	private static PlayerSave.ActiveCategory ReadActiveCategory(PlayerSave.ActiveCategory instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns the next field number, or 0 at the end of the input or of the
		// enclosing sub-item, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				// The object is created lazily and registered with the reader through NoteObject
				// before any of its fields are assigned.
				ProtoReader.NoteObject(instance = new PlayerSave.ActiveCategory(), source);
			}
			switch (num) {
				case 1:
					// If field 1 appears twice, the later value overwrites the earlier one.
					instance.maxActiveTasks = source.ReadInt32();
					break;
				case 2:
					instance.activeCategoryId = source.ReadInt32();
					break;
				case 3:
					instance.activeProjectId = source.ReadInt32();
					break;
				case 4:
					instance.activeCategoryType = source.ReadInt32();
					break;
				case 5: {
					List<PlayerSave.IntTaskSaveDataPair> field = instance.taskSaveData;
					if (field == null) {
						field = new List<PlayerSave.IntTaskSaveDataPair>();
					}
					// Keeps the field number so the do/while consumes a run of consecutive field 5
					// records; TryReadFieldHeader moves on only when the next header has that same
					// number, leaving any other field to the outer loop.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Passing null means no existing object is offered to
						// ReadIntTaskSaveDataPair, so each record is read on its own.
						PlayerSave.IntTaskSaveDataPair el = MyPlayerSerializer.ReadIntTaskSaveDataPair(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					// Unknown numbers are stored as extension data on the instance rather than
					// skipped, which is what the write side's AppendExtensionData later re-emits.
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		// Reached only for a message with no fields at all, such as an ActiveCategory written with
		// every int at 0 and no task entries.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ActiveCategory(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes evergreenGoal as a nested field 1 record when it is not null, then currentStatus and
	/// progressCount as varint fields 2 and 3, skipping zeros.
	/// </summary>
	private static void WriteActiveGoal(PlayerSave.ActiveGoal instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ActiveGoal)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ActiveGoal), instance.GetType());
		PlayerSave.QuestGoalData evergreenGoal = instance.evergreenGoal;
		if (evergreenGoal != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(evergreenGoal, dest);
			MyPlayerSerializer.WriteQuestGoalData(evergreenGoal, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		int currentStatus = instance.currentStatus;
		if (currentStatus != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentStatus, dest);
		}
		int progressCount = instance.progressCount;
		if (progressCount != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(progressCount, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.ActiveGoal ReadActiveGoal(PlayerSave.ActiveGoal instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ActiveGoal(), source);
			}
			switch (num) {
				case 1: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// Hands the current evergreenGoal, which may be null, to ReadQuestGoalData as
					// the object to fill, and stores the returned object only when it is non-null.
					PlayerSave.QuestGoalData sub = MyPlayerSerializer.ReadQuestGoalData(instance.evergreenGoal, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.evergreenGoal = sub;
					}
					break;
				}
				case 2:
					instance.currentStatus = source.ReadInt32();
					break;
				case 3:
					instance.progressCount = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		// An empty ActiveGoal record still yields an object here, so list readers such as
		// ReadActiveQuest never add null from this method.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ActiveGoal(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an optional nested QuestData at field 1, idHash and startTime as varints at fields 2
	/// and 3, and every active goal as its own field 4 record.
	/// </summary>
	private static void WriteActiveQuest(PlayerSave.ActiveQuest instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ActiveQuest)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ActiveQuest), instance.GetType());
		PlayerSave.QuestData evergreenQuest = instance.evergreenQuest;
		if (evergreenQuest != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(evergreenQuest, dest);
			MyPlayerSerializer.WriteQuestData(evergreenQuest, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		int idHash = instance.idHash;
		if (idHash != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(idHash, dest);
		}
		// startTime is unsigned, so WriteUInt32 uses no sign extension: 4294967295 is the largest
		// value and takes five bytes, and 0 is skipped.
		uint startTime = instance.startTime;
		if (startTime != (uint)0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(startTime, dest);
		}
		List<PlayerSave.ActiveGoal> activeGoals = instance.activeGoals;
		if (activeGoals != null) {
			using (List<PlayerSave.ActiveGoal>.Enumerator en = activeGoals.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ActiveGoal el = en.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				// Each goal is written through WriteActiveGoal inside its own length prefix, so
				// its evergreenGoal becomes a record nested two levels deep.
				MyPlayerSerializer.WriteActiveGoal(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.ActiveQuest ReadActiveQuest(PlayerSave.ActiveQuest instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ActiveQuest(), source);
			}
			switch (num) {
				case 1: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					PlayerSave.QuestData sub = MyPlayerSerializer.ReadQuestData(instance.evergreenQuest, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.evergreenQuest = sub;
					}
					break;
				}
				case 2:
					instance.idHash = source.ReadInt32();
					break;
				case 3:
					// Read back with ReadUInt32 to match the unsigned write; reading it as a
					// signed int would turn values above 2147483647 negative.
					instance.startTime = source.ReadUInt32();
					break;
				case 4: {
					List<PlayerSave.ActiveGoal> field = instance.activeGoals;
					if (field == null) {
						field = new List<PlayerSave.ActiveGoal>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Each field 4 record is decoded by ReadActiveGoal with null, which
						// creates a new ActiveGoal per record even when the record is empty.
						PlayerSave.ActiveGoal el = MyPlayerSerializer.ReadActiveGoal(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.ActiveQuest(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes backgroundName at field 1 and four floats at fields 2 to 5 as Fixed32. Each float
	/// costs a tag byte plus four bytes: anchoredPositionX = 1.5f produces tag (2 &lt;&lt; 3) | 5 =
	/// 21 followed by the four bytes of 1.5f.
	/// </summary>
	private static void WriteAlbumBackground(PlayerSave.AlbumBackground instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.AlbumBackground)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.AlbumBackground), instance.GetType());
		string backgroundName = instance.backgroundName;
		// Null and empty names are both skipped, so after a read the property holds the instance's
		// starting value in either case.
		if (backgroundName != null && backgroundName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(backgroundName, dest);
		}
		float anchoredPositionX = instance.anchoredPositionX;
		// The float test uses !=, so -0f equals 0f and is dropped, while NaN is unequal to
		// everything and is written.
		if (anchoredPositionX != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionX, dest);
		}
		float anchoredPositionY = instance.anchoredPositionY;
		if (anchoredPositionY != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionY, dest);
		}
		float sizeDeltaX = instance.sizeDeltaX;
		if (sizeDeltaX != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaX, dest);
		}
		float sizeDeltaY = instance.sizeDeltaY;
		if (sizeDeltaY != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaY, dest);
		}
		// Unknown fields are appended after field 5, so on the next read they fall into the
		// default case again and are kept.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.AlbumBackground ReadAlbumBackground(PlayerSave.AlbumBackground instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.AlbumBackground(), source);
			}
			switch (num) {
				case 1: {
					// The property is only assigned a non-null string, so a read never replaces it
					// with null.
					string text = source.ReadString();
					if (text != null) {
						instance.backgroundName = text;
					}
					break;
				}
				case 2:
					instance.anchoredPositionX = source.ReadSingle();
					break;
				case 3:
					instance.anchoredPositionY = source.ReadSingle();
					break;
				case 4:
					instance.sizeDeltaX = source.ReadSingle();
					break;
				case 5:
					instance.sizeDeltaY = source.ReadSingle();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.AlbumBackground(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes fields 1 to 10: five floats, a prefab name, a nested ListCustomizations, scaleX,
	/// orderInLayer and poseName. The numbering differs from AlbumBackground's, where
	/// anchoredPositionX is field 2 rather than 1, so each type's numbers must be changed only
	/// together with its Read method.
	/// </summary>
	private static void WriteAlbumCharacter(PlayerSave.AlbumCharacter instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.AlbumCharacter)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.AlbumCharacter), instance.GetType());
		float anchoredPositionX = instance.anchoredPositionX;
		if (anchoredPositionX != 0f) {
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionX, dest);
		}
		float anchoredPositionY = instance.anchoredPositionY;
		if (anchoredPositionY != 0f) {
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionY, dest);
		}
		float sizeDeltaX = instance.sizeDeltaX;
		if (sizeDeltaX != 0f) {
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaX, dest);
		}
		float sizeDeltaY = instance.sizeDeltaY;
		if (sizeDeltaY != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaY, dest);
		}
		float rotationZ = instance.rotationZ;
		if (rotationZ != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(rotationZ, dest);
		}
		string prefabCharacterName = instance.prefabCharacterName;
		if (prefabCharacterName != null && prefabCharacterName != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(prefabCharacterName, dest);
		}
		PlayerSave.ListCustomizations characterCustomizations = instance.characterCustomizations;
		// A null customizations object emits no field 7; a non-null one gets a field 7 header and
		// length prefix whatever it holds.
		if (characterCustomizations != null) {
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(characterCustomizations, dest);
			MyPlayerSerializer.WriteListCustomizations(characterCustomizations, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		float scaleX = instance.scaleX;
		if (scaleX != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(scaleX, dest);
		}
		int orderInLayer = instance.orderInLayer;
		// A negative orderInLayer such as -1 costs ten bytes as a sign-extended varint.
		if (orderInLayer != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(orderInLayer, dest);
		}
		string poseName = instance.poseName;
		if (poseName != null && poseName != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(poseName, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.AlbumCharacter ReadAlbumCharacter(PlayerSave.AlbumCharacter instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.AlbumCharacter(), source);
			}
			switch (num) {
				case 1:
					// Fixed32 fields are read back as the same four-byte float that was written,
					// with no conversion on either side.
					instance.anchoredPositionX = source.ReadSingle();
					break;
				case 2:
					instance.anchoredPositionY = source.ReadSingle();
					break;
				case 3:
					instance.sizeDeltaX = source.ReadSingle();
					break;
				case 4:
					instance.sizeDeltaY = source.ReadSingle();
					break;
				case 5:
					instance.rotationZ = source.ReadSingle();
					break;
				case 6: {
					string text = source.ReadString();
					if (text != null) {
						instance.prefabCharacterName = text;
					}
					break;
				}
				case 7: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// The existing characterCustomizations, if any, is passed as the target, and
					// only a non-null result replaces the property.
					PlayerSave.ListCustomizations sub = MyPlayerSerializer.ReadListCustomizations(instance.characterCustomizations, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.characterCustomizations = sub;
					}
					break;
				}
				case 8:
					instance.scaleX = source.ReadSingle();
					break;
				case 9:
					instance.orderInLayer = source.ReadInt32();
					break;
				case 10: {
					string text = source.ReadString();
					if (text != null) {
						instance.poseName = text;
					}
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.AlbumCharacter(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the optional background as field 1, then every text, sticker and character entry as
	/// fields 2, 3 and 4, one length-delimited record each, with each list's entries kept in list
	/// order.
	/// </summary>
	private static void WriteAlbumSave(PlayerSave.AlbumSave instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.AlbumSave)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.AlbumSave), instance.GetType());
		PlayerSave.AlbumBackground backgroundData = instance.backgroundData;
		if (backgroundData != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(backgroundData, dest);
			MyPlayerSerializer.WriteAlbumBackground(backgroundData, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		List<PlayerSave.AlbumText> textDataList = instance.textDataList;
		if (textDataList != null) {
			using (List<PlayerSave.AlbumText>.Enumerator en = textDataList.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.AlbumText el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteAlbumText(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		List<PlayerSave.AlbumSticker> stickerDataList = instance.stickerDataList;
		if (stickerDataList != null) {
			// Stickers are written after all text entries, so the output groups records by field
			// number rather than by any other ordering.
			using (List<PlayerSave.AlbumSticker>.Enumerator en = stickerDataList.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.AlbumSticker el = en.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteAlbumSticker(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		List<PlayerSave.AlbumCharacter> characterDataList = instance.characterDataList;
		if (characterDataList != null) {
			using (List<PlayerSave.AlbumCharacter>.Enumerator en = characterDataList.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.AlbumCharacter el = en.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteAlbumCharacter(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Records for fields 2, 3 and 4 may arrive interleaved; each case's do/while reads one run of
	/// same-numbered records, and a later run of that number enters the case again.
	/// </summary>
	private static PlayerSave.AlbumSave ReadAlbumSave(PlayerSave.AlbumSave instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.AlbumSave(), source);
			}
			switch (num) {
				case 1: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					PlayerSave.AlbumBackground sub = MyPlayerSerializer.ReadAlbumBackground(instance.backgroundData, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.backgroundData = sub;
					}
					break;
				}
				case 2: {
					List<PlayerSave.AlbumText> field = instance.textDataList;
					if (field == null) {
						field = new List<PlayerSave.AlbumText>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Each text record is read into a fresh object because null is passed as
						// the instance.
						PlayerSave.AlbumText el = MyPlayerSerializer.ReadAlbumText(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3: {
					List<PlayerSave.AlbumSticker> field = instance.stickerDataList;
					if (field == null) {
						field = new List<PlayerSave.AlbumSticker>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.AlbumSticker el = MyPlayerSerializer.ReadAlbumSticker(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 4: {
					List<PlayerSave.AlbumCharacter> field = instance.characterDataList;
					if (field == null) {
						field = new List<PlayerSave.AlbumCharacter>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// ReadAlbumCharacter recurses into ReadListCustomizations for any field 7
						// inside the record, all within this record's length limit.
						PlayerSave.AlbumCharacter el = MyPlayerSerializer.ReadAlbumCharacter(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.AlbumSave(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes two strings, orderInLayer and six floats as fields 1 to 9; a sticker with empty names
	/// and every number at zero produces an empty record.
	/// </summary>
	private static void WriteAlbumSticker(PlayerSave.AlbumSticker instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.AlbumSticker)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.AlbumSticker), instance.GetType());
		string bundleName = instance.bundleName;
		if (bundleName != null && bundleName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(bundleName, dest);
		}
		string stickerName = instance.stickerName;
		if (stickerName != null && stickerName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(stickerName, dest);
		}
		int orderInLayer = instance.orderInLayer;
		if (orderInLayer != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(orderInLayer, dest);
		}
		float anchoredPositionX = instance.anchoredPositionX;
		if (anchoredPositionX != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionX, dest);
		}
		float anchoredPositionY = instance.anchoredPositionY;
		if (anchoredPositionY != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionY, dest);
		}
		float sizeDeltaX = instance.sizeDeltaX;
		if (sizeDeltaX != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaX, dest);
		}
		float sizeDeltaY = instance.sizeDeltaY;
		if (sizeDeltaY != 0f) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaY, dest);
		}
		float rotationZ = instance.rotationZ;
		if (rotationZ != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(rotationZ, dest);
		}
		float scaleX = instance.scaleX;
		if (scaleX != 0f) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(scaleX, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Mirrors WriteAlbumSticker's numbering exactly; fields 1 and 2 are strings assigned only when
	/// non-null, and the rest overwrite the property with the value read.
	/// </summary>
	private static PlayerSave.AlbumSticker ReadAlbumSticker(PlayerSave.AlbumSticker instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.AlbumSticker(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.bundleName = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.stickerName = text;
					}
					break;
				}
				case 3:
					instance.orderInLayer = source.ReadInt32();
					break;
				case 4:
					instance.anchoredPositionX = source.ReadSingle();
					break;
				case 5:
					instance.anchoredPositionY = source.ReadSingle();
					break;
				case 6:
					instance.sizeDeltaX = source.ReadSingle();
					break;
				case 7:
					instance.sizeDeltaY = source.ReadSingle();
					break;
				case 8:
					instance.rotationZ = source.ReadSingle();
					break;
				case 9:
					instance.scaleX = source.ReadSingle();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.AlbumSticker(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes two strings, orderInLayer and ten floats as fields 1 to 13, with the colour kept as
	/// four separate float channels at fields 7 to 10.
	/// </summary>
	private static void WriteAlbumText(PlayerSave.AlbumText instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.AlbumText)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.AlbumText), instance.GetType());
		string textString = instance.textString;
		if (textString != null && textString != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(textString, dest);
		}
		string fontName = instance.fontName;
		if (fontName != null && fontName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(fontName, dest);
		}
		int orderInLayer = instance.orderInLayer;
		if (orderInLayer != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(orderInLayer, dest);
		}
		float anchoredPositionX = instance.anchoredPositionX;
		if (anchoredPositionX != 0f) {
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionX, dest);
		}
		float anchoredPositionY = instance.anchoredPositionY;
		if (anchoredPositionY != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(anchoredPositionY, dest);
		}
		float rotationZ = instance.rotationZ;
		if (rotationZ != 0f) {
			ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(rotationZ, dest);
		}
		// Each channel is skipped at 0f on its own, so a colour of (0, 0, 0, 0) writes none of
		// fields 7 to 10, and (1, 0, 0, 1) writes only fields 7 and 10.
		float fontColorR = instance.fontColorR;
		if (fontColorR != 0f) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fontColorR, dest);
		}
		float fontColorG = instance.fontColorG;
		if (fontColorG != 0f) {
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fontColorG, dest);
		}
		float fontColorB = instance.fontColorB;
		if (fontColorB != 0f) {
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fontColorB, dest);
		}
		float fontColorA = instance.fontColorA;
		if (fontColorA != 0f) {
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(fontColorA, dest);
		}
		float sizeDeltaX = instance.sizeDeltaX;
		if (sizeDeltaX != 0f) {
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaX, dest);
		}
		float sizeDeltaY = instance.sizeDeltaY;
		if (sizeDeltaY != 0f) {
			ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(sizeDeltaY, dest);
		}
		float scaleX = instance.scaleX;
		if (scaleX != 0f) {
			ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(scaleX, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Any channel absent from the record keeps the instance's starting value, because only fields
	/// present in the stream are assigned.
	/// </summary>
	private static PlayerSave.AlbumText ReadAlbumText(PlayerSave.AlbumText instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.AlbumText(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.textString = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.fontName = text;
					}
					break;
				}
				case 3:
					instance.orderInLayer = source.ReadInt32();
					break;
				case 4:
					instance.anchoredPositionX = source.ReadSingle();
					break;
				case 5:
					instance.anchoredPositionY = source.ReadSingle();
					break;
				case 6:
					instance.rotationZ = source.ReadSingle();
					break;
				case 7:
					instance.fontColorR = source.ReadSingle();
					break;
				case 8:
					instance.fontColorG = source.ReadSingle();
					break;
				case 9:
					instance.fontColorB = source.ReadSingle();
					break;
				case 10:
					instance.fontColorA = source.ReadSingle();
					break;
				case 11:
					instance.sizeDeltaX = source.ReadSingle();
					break;
				case 12:
					instance.sizeDeltaY = source.ReadSingle();
					break;
				case 13:
					instance.scaleX = source.ReadSingle();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.AlbumText(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes three strings, then ints, floats and a long at fields 4 to 8, the guest list as
	/// repeated field 9, and three more values at fields 10 to 12, each scalar skipped at its
	/// default.
	/// </summary>
	private static void WriteCompletedProject(PlayerSave.CompletedProject instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.CompletedProject)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.CompletedProject), instance.GetType());
		string projectDefName = instance.projectDefName;
		if (projectDefName != null && projectDefName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(projectDefName, dest);
		}
		string projectTweetInstant = instance.projectTweetInstant;
		if (projectTweetInstant != null && projectTweetInstant != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(projectTweetInstant, dest);
		}
		string projectTweetDelay = instance.projectTweetDelay;
		if (projectTweetDelay != null && projectTweetDelay != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(projectTweetDelay, dest);
		}
		int projectUniqueID = instance.projectUniqueID;
		if (projectUniqueID != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(projectUniqueID, dest);
		}
		// projectRating, projectSongWeight and relationshipBonus are Fixed32 floats, four bytes
		// each after the tag.
		float projectRating = instance.projectRating;
		if (projectRating != 0f) {
			ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(projectRating, dest);
		}
		int projectSongID = instance.projectSongID;
		if (projectSongID != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(projectSongID, dest);
		}
		float projectSongWeight = instance.projectSongWeight;
		if (projectSongWeight != 0f) {
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(projectSongWeight, dest);
		}
		// reviewTime is a signed 64-bit varint; 0L is skipped and any negative value takes ten
		// bytes.
		long reviewTime = instance.reviewTime;
		if (reviewTime != 0L) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt64(reviewTime, dest);
		}
		// Each guest gets its own field 9 header; unlike the single string fields, entries are not
		// filtered, so an empty string in the list is still written as a zero-length record.
		List<string> projectGuests = instance.projectGuests;
		if (projectGuests != null) {
			using (List<string>.Enumerator en = projectGuests.GetEnumerator()) { while (en.MoveNext()) { string el = en.Current;
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				ProtoWriter.WriteString(el, dest);
			} }
		}
		// usedConsumable and energyUsed are plain int varints at fields 10 and 12, skipped when 0.
		int usedConsumable = instance.usedConsumable;
		if (usedConsumable != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(usedConsumable, dest);
		}
		float relationshipBonus = instance.relationshipBonus;
		if (relationshipBonus != 0f) {
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(relationshipBonus, dest);
		}
		int energyUsed = instance.energyUsed;
		if (energyUsed != 0) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoWriter.WriteInt32(energyUsed, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	private static PlayerSave.CompletedProject ReadCompletedProject(PlayerSave.CompletedProject instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.CompletedProject(), source);
			}
			switch (num) {
				// The three string fields share this pattern: a non-null string replaces the
				// property, and an empty record sets it to "".
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.projectDefName = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.projectTweetInstant = text;
					}
					break;
				}
				case 3: {
					string text = source.ReadString();
					if (text != null) {
						instance.projectTweetDelay = text;
					}
					break;
				}
				case 4:
					// A projectUniqueID of 0 is never on the wire, so a read that finds no field 4
					// leaves the starting value.
					instance.projectUniqueID = source.ReadInt32();
					break;
				case 5:
					instance.projectRating = source.ReadSingle();
					break;
				case 6:
					instance.projectSongID = source.ReadInt32();
					break;
				case 7:
					instance.projectSongWeight = source.ReadSingle();
					break;
				case 8:
					// ReadInt64 matches the signed 64-bit write, so negative reviewTime values
					// come back unchanged.
					instance.reviewTime = source.ReadInt64();
					break;
				case 9: {
					List<string> field = instance.projectGuests;
					if (field == null) {
						field = new List<string>();
					}
					// Consecutive field 9 records are read as one run; every record, including an
					// empty string, adds one entry, so the count and order match what was written.
					int fieldNumber = source.FieldNumber;
					do {
						field.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 10:
					instance.usedConsumable = source.ReadInt32();
					break;
				case 11:
					instance.relationshipBonus = source.ReadSingle();
					break;
				case 12:
					instance.energyUsed = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.CompletedProject(), source);
		}
		return instance;
	}
}

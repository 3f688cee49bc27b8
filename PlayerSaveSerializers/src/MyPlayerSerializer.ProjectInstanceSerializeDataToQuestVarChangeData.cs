/*
 * Converts the PlayerSave project, promo and quest records to and from protocol buffer wire format
 * through protobuf-net's ProtoWriter and ProtoReader, with one static Write/Read pair per record
 * type. Writers emit the known fields in ascending field-number order and skip null, empty-string,
 * zero and false values. They then append any unknown fields that an earlier read kept as
 * extension data. Nested records are written as length-prefixed sub-items by calling the matching
 * writer of this class. Readers loop over field headers and merge values into the instance they
 * are given, creating one when it is null, so the Read methods never return null. The records nest
 * in chains such as ProjectSaveData to ProjectInstanceSerializeData, QuestData to QuestOutcome to
 * QuestRewardData, and QuestSaveData to ActiveQuest.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyPlayerSerializer : TypeModel {
	/// <summary>
	/// Writes only the inner fields of one ProjectInstanceSerializeData message. The caller has
	/// already written the field header and opened the sub-item that holds them, as
	/// WriteProjectSaveData does for each element of projectTable. Fields go out in number order 1
	/// to 5, followed by any kept unknown fields.
	/// </summary>
	private static void WriteProjectInstanceSerializeData(PlayerSave.ProjectInstanceSerializeData instance, ProtoWriter dest) {
		// The type must match exactly. A subclass instance throws here rather than being written
		// with only its base fields, because this writer has no field numbers for subtypes.
		if(instance.GetType() != typeof(PlayerSave.ProjectInstanceSerializeData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ProjectInstanceSerializeData), instance.GetType());
		PlayerSave.ProjectInstanceBasicData basicData = instance.basicData;
		// A null basicData writes nothing. On reading, field 1 is then absent, and the target
		// object keeps whatever basicData it already held.
		if (basicData != null) {
			// The order header, StartSubItem, body, EndSubItem is required. StartSubItem reserves
			// the length prefix and EndSubItem fills it in once the nested size is known. For
			// example, a 7-byte nested body gives 0x0A, 0x07 and then those 7 bytes, where 0x0A is
			// field 1 shifted left three bits combined with wire type 2.
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(basicData, dest);
			MyPlayerSerializer.WriteProjectInstanceBasicData(basicData, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		int projectDefName = instance.projectDefName;
		// Zero is the omitted default, so a reader cannot tell a stored 0 from a missing field. In
		// both cases projectDefName keeps its prior value, which is 0 on a freshly created object.
		if (projectDefName != 0) {
			// The header byte is (2 << 3) | 0 = 0x10. A negative int32 is encoded as a
			// sign-extended varint in protocol buffers, so a value such as -1 takes ten bytes
			// after the header.
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(projectDefName, dest);
		}
		int roleId = instance.roleId;
		if (roleId != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(roleId, dest);
		}
		int prefixId = instance.prefixId;
		if (prefixId != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(prefixId, dest);
		}
		// The count is stored as a plain number, like the other scalars, and nothing here relates
		// it to any list size.
		int numSerializedTasks = instance.numSerializedTasks;
		if (numSerializedTasks != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(numSerializedTasks, dest);
		}
		// Writes back the fields that ReadProjectInstanceSerializeData stored through its default
		// branch, placing them after the known fields. Field numbers this code does not handle
		// therefore survive a load-then-save round trip.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0, which marks the end of the current sub-item
	/// or stream. A non-null instance is updated in place, and only the fields present overwrite
	/// its members. A null instance is replaced by a new object on the first field. The caller must
	/// have opened the sub-item, because otherwise the loop runs to the end of the enclosing data.
	/// </summary>
	private static PlayerSave.ProjectInstanceSerializeData ReadProjectInstanceSerializeData(PlayerSave.ProjectInstanceSerializeData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			// The object is created lazily, on the first header only, and NoteObject registers it
			// with the reader before any of its fields are filled.
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ProjectInstanceSerializeData(), source);
			}
			switch (num) {
				// Passing the current basicData means a repeated field 1 merges into the same
				// object instead of replacing it. Two field-1 blocks that set different members
				// give one object carrying both.
				case 1: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// StartSubItem limits the reader to the length prefix, so the nested loop
					// stops at the end of this field and EndSubItem moves back to the outer
					// message.
					PlayerSave.ProjectInstanceBasicData sub = MyPlayerSerializer.ReadProjectInstanceBasicData(instance.basicData, source);
					ProtoReader.EndSubItem(l, source);
					// The nested read returns an object even for a zero-length payload. An empty
					// field 1 therefore still replaces a null basicData with a fresh default
					// object.
					if (sub != null) {
						instance.basicData = sub;
					}
					break;
				}
				case 2:
					instance.projectDefName = source.ReadInt32();
					break;
				case 3:
					instance.roleId = source.ReadInt32();
					break;
				case 4:
					instance.prefixId = source.ReadInt32();
					break;
				case 5:
					instance.numSerializedTasks = source.ReadInt32();
					break;
				default:
					// Unknown field numbers are kept in the instance's extension data rather than
					// dropped, so the writer's AppendExtensionData call can emit them again.
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		// A message with no fields never enters the loop, for example a zero-length sub-item. The
		// object is then created here, so the caller gets a default instance rather than null.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ProjectInstanceSerializeData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an NPC entry: an integer id under field 1 and a type name under field 2, each omitted
	/// when it holds its default.
	/// </summary>
	private static void WriteProjectNpc(PlayerSave.ProjectNpc instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ProjectNpc)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ProjectNpc), instance.GetType());
		int uniqueId = instance.uniqueId;
		if (uniqueId != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(uniqueId, dest);
		}
		string npcTypeName = instance.npcTypeName;
		// Both null and "" are omitted. Reading a record without field 2 leaves npcTypeName at
		// whatever value the target object already has.
		if (npcTypeName != null && npcTypeName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(npcTypeName, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Same merge-or-create pattern as ReadProjectInstanceSerializeData, covering field 1 as a
	/// varint and field 2 as a length-delimited string.
	/// </summary>
	private static PlayerSave.ProjectNpc ReadProjectNpc(PlayerSave.ProjectNpc instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ProjectNpc(), source);
			}
			switch (num) {
				case 1:
					instance.uniqueId = source.ReadInt32();
					break;
				case 2: {
					string text = source.ReadString();
					// Only a non-null string is stored. A field 2 that is present but empty sets
					// npcTypeName to "", which this class's writer never emits itself.
					if (text != null) {
						instance.npcTypeName = text;
					}
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ProjectNpc(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one placed NPC: an anchor node name, an integer location, an integer index and a flip
	/// flag, under fields 1 to 4.
	/// </summary>
	private static void WriteProjectPlacedNpc(PlayerSave.ProjectPlacedNpc instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ProjectPlacedNpc)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ProjectPlacedNpc), instance.GetType());
		string anchorNodeName = instance.anchorNodeName;
		if (anchorNodeName != null && anchorNodeName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(anchorNodeName, dest);
		}
		int location = instance.location;
		if (location != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(location, dest);
		}
		int npcIndex = instance.npcIndex;
		// npcIndex 0 is omitted like any other zero, so after a read an index of 0 and a missing
		// index look the same.
		if (npcIndex != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(npcIndex, dest);
		}
		bool flipped = instance.flipped;
		// Only true is written, as header 0x20 followed by the byte 0x01. False is the omitted
		// default.
		if (flipped != false) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flipped, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Same loop as the other readers. Fields 2 and 3 are read as varint int32 values and field 4
	/// as a boolean.
	/// </summary>
	private static PlayerSave.ProjectPlacedNpc ReadProjectPlacedNpc(PlayerSave.ProjectPlacedNpc instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ProjectPlacedNpc(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.anchorNodeName = text;
					}
					break;
				}
				case 2:
					instance.location = source.ReadInt32();
					break;
				case 3:
					instance.npcIndex = source.ReadInt32();
					break;
				case 4:
					// ReadBoolean treats the varint as a flag, and it overwrites the current value
					// on each occurrence of field 4.
					instance.flipped = source.ReadBoolean();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ProjectPlacedNpc(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the top-level project container. Fields 1 and 4 are repeated nested messages, field 2
	/// is a varint, and field 3 is a single nested message.
	/// </summary>
	private static void WriteProjectSaveData(PlayerSave.ProjectSaveData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ProjectSaveData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ProjectSaveData), instance.GetType());
		List<PlayerSave.ProjectInstanceSerializeData> projectTable = instance.projectTable;
		if (projectTable != null) {
			// Each element gets its own field-1 header and length prefix, so the list is not
			// packed. A list of three elements gives three consecutive field-1 records. An empty
			// list writes nothing, exactly like a null one.
			using (List<PlayerSave.ProjectInstanceSerializeData>.Enumerator en = projectTable.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ProjectInstanceSerializeData el = en.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteProjectInstanceSerializeData(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		// uniqueInstanceId is written only when non-zero, with header byte (2 << 3) | 0 = 0x10.
		int uniqueInstanceId = instance.uniqueInstanceId;
		if (uniqueInstanceId != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(uniqueInstanceId, dest);
		}
		PlayerSave.EvergreenPromo evergreenPromo = instance.evergreenPromo;
		// WriteEvergreenPromo is another method of this class. The same header, sub-item, body,
		// end order applies as for basicData above.
		if (evergreenPromo != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(evergreenPromo, dest);
			MyPlayerSerializer.WriteEvergreenPromo(evergreenPromo, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		List<PlayerSave.ProjectDef> modifiedProjectDefs = instance.modifiedProjectDefs;
		if (modifiedProjectDefs != null) {
			// Elements are written in list order, and the reader appends them in the order the
			// records appear, so the order survives a round trip.
			using (List<PlayerSave.ProjectDef>.Enumerator en = modifiedProjectDefs.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ProjectDef el = en.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteProjectDef(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the project container. Repeated fields 1 and 4 are collected element by element, and
	/// field 3 is merged into the existing evergreenPromo.
	/// </summary>
	private static PlayerSave.ProjectSaveData ReadProjectSaveData(PlayerSave.ProjectSaveData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ProjectSaveData(), source);
			}
			switch (num) {
				case 1: {
					// When projectTable already holds a list, the elements read here are added
					// after its current items rather than replacing them.
					List<PlayerSave.ProjectInstanceSerializeData> field = instance.projectTable;
					if (field == null) {
						field = new List<PlayerSave.ProjectInstanceSerializeData>();
					}
					// The field number is kept so that TryReadFieldHeader consumes the next header
					// only when it carries that same number. Three adjacent field-1 records are
					// read in one pass. A field-1 record that appears after a field 2 enters this
					// case again and adds more elements.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Each element is read with a null target, so every record produces its
						// own new object rather than merging into a shared one.
						PlayerSave.ProjectInstanceSerializeData el = MyPlayerSerializer.ReadProjectInstanceSerializeData(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 2:
					// A repeated field 2 overwrites the value, so the last occurrence wins.
					instance.uniqueInstanceId = source.ReadInt32();
					break;
				case 3: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// The current evergreenPromo is passed in, so the fields it reads overwrite
					// only those members and the members that are absent keep their values.
					PlayerSave.EvergreenPromo sub = MyPlayerSerializer.ReadEvergreenPromo(instance.evergreenPromo, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.evergreenPromo = sub;
					}
					break;
				}
				case 4: {
					List<PlayerSave.ProjectDef> field = instance.modifiedProjectDefs;
					if (field == null) {
						field = new List<PlayerSave.ProjectDef>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.ProjectDef el = MyPlayerSerializer.ReadProjectDef(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.ProjectSaveData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one stage: a scene name under field 1, then every placed NPC as its own field-2
	/// sub-item, followed by any kept unknown fields.
	/// </summary>
	private static void WriteProjectStage(PlayerSave.ProjectStage instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.ProjectStage)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ProjectStage), instance.GetType());
		string sceneName = instance.sceneName;
		if (sceneName != null && sceneName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(sceneName, dest);
		}
		List<PlayerSave.ProjectPlacedNpc> placedNpcs = instance.placedNpcs;
		if (placedNpcs != null) {
			// Each ProjectPlacedNpc is framed separately. Its body comes from
			// WriteProjectPlacedNpc and may be empty when all four of its fields are defaults.
			using (List<PlayerSave.ProjectPlacedNpc>.Enumerator en = placedNpcs.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ProjectPlacedNpc el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteProjectPlacedNpc(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a stage. Field 1 sets sceneName, and each run of field-2 records becomes
	/// ProjectPlacedNpc elements read into new objects.
	/// </summary>
	private static PlayerSave.ProjectStage ReadProjectStage(PlayerSave.ProjectStage instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.ProjectStage(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.sceneName = text;
					}
					break;
				}
				case 2: {
					// Existing placedNpcs items are kept, and the elements read here are added
					// after them.
					List<PlayerSave.ProjectPlacedNpc> field = instance.placedNpcs;
					if (field == null) {
						field = new List<PlayerSave.ProjectPlacedNpc>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// An empty sub-item still yields a default ProjectPlacedNpc, so an
						// all-default placed NPC keeps its slot in the list.
						PlayerSave.ProjectPlacedNpc el = MyPlayerSerializer.ReadProjectPlacedNpc(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.ProjectStage(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a promo entry: four strings under fields 1, 2, 3 and 5, and a float weight under
	/// field 4.
	/// </summary>
	private static void WritePromoProject(PlayerSave.PromoProject instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.PromoProject)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.PromoProject), instance.GetType());
		string type = instance.type;
		if (type != null && type != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(type, dest);
		}
		string locationName = instance.locationName;
		if (locationName != null && locationName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(locationName, dest);
		}
		string role = instance.role;
		if (role != null && role != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(role, dest);
		}
		float weight = instance.weight;
		// 0f and -0f compare equal, so both are omitted. NaN compares unequal to 0f, so a NaN
		// weight is written.
		if (weight != 0f) {
			// Fixed32 writes four bytes holding the IEEE single-precision value, after the header
			// (4 << 3) | 5 = 0x25, rather than a varint.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, dest);
			ProtoWriter.WriteSingle(weight, dest);
		}
		string projectName = instance.projectName;
		if (projectName != null && projectName != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(projectName, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a promo entry with the same merge-or-create loop. Four string fields are stored only
	/// when ReadString returns non-null.
	/// </summary>
	private static PlayerSave.PromoProject ReadPromoProject(PlayerSave.PromoProject instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.PromoProject(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.type = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.locationName = text;
					}
					break;
				}
				case 3: {
					string text = source.ReadString();
					if (text != null) {
						instance.role = text;
					}
					break;
				}
				case 4:
					// ReadSingle consumes exactly the four fixed bytes written under wire type
					// Fixed32.
					instance.weight = source.ReadSingle();
					break;
				case 5: {
					string text = source.ReadString();
					if (text != null) {
						instance.projectName = text;
					}
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.PromoProject(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a quest definition in ten fields. successOutcome under field 4 and failOutcome under
	/// field 8 share WriteQuestOutcome, and questGoals are repeated field-9 sub-items.
	/// </summary>
	private static void WriteQuestData(PlayerSave.QuestData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestData), instance.GetType());
		string questName = instance.questName;
		if (questName != null && questName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(questName, dest);
		}
		string localizedName = instance.localizedName;
		if (localizedName != null && localizedName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(localizedName, dest);
		}
		string fileName = instance.fileName;
		if (fileName != null && fileName != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(fileName, dest);
		}
		PlayerSave.QuestOutcome successOutcome = instance.successOutcome;
		if (successOutcome != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(successOutcome, dest);
			MyPlayerSerializer.WriteQuestOutcome(successOutcome, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		int failTime = instance.failTime;
		// failTime 0 is omitted, so a reader sees 0 only because a fresh object starts at 0, not
		// because a value was stored.
		if (failTime != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(failTime, dest);
		}
		bool absoluteTime = instance.absoluteTime;
		// absoluteTime and hideTimer below follow the same rule: only true is written, each under
		// its own field number.
		if (absoluteTime != false) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(absoluteTime, dest);
		}
		bool hideTimer = instance.hideTimer;
		if (hideTimer != false) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(hideTimer, dest);
		}
		PlayerSave.QuestOutcome failOutcome = instance.failOutcome;
		if (failOutcome != null) {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(failOutcome, dest);
			MyPlayerSerializer.WriteQuestOutcome(failOutcome, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		List<PlayerSave.QuestGoalData> questGoals = instance.questGoals;
		if (questGoals != null) {
			// Every goal is framed separately under field 9 by WriteQuestGoalData, and list order
			// is kept.
			using (List<PlayerSave.QuestGoalData>.Enumerator en = questGoals.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.QuestGoalData el = en.Current;
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteQuestGoalData(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		int priority = instance.priority;
		if (priority != 0) {
			// Field 10 gives the header (10 << 3) | 0 = 80. Field numbers up to 15 fit in one tag
			// byte, so every header in this class takes a single byte.
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(priority, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a quest definition. Outcomes are merged into the existing objects, goals are added as
	/// new elements, and unknown numbers go to extension data.
	/// </summary>
	private static PlayerSave.QuestData ReadQuestData(PlayerSave.QuestData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.questName = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.localizedName = text;
					}
					break;
				}
				case 3: {
					string text = source.ReadString();
					if (text != null) {
						instance.fileName = text;
					}
					break;
				}
				case 4: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// Merges into the current successOutcome, so a repeated field 4 combines with
					// the outcome already read into one object.
					PlayerSave.QuestOutcome sub = MyPlayerSerializer.ReadQuestOutcome(instance.successOutcome, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.successOutcome = sub;
					}
					break;
				}
				case 5:
					instance.failTime = source.ReadInt32();
					break;
				case 6:
					instance.absoluteTime = source.ReadBoolean();
					break;
				case 7:
					instance.hideTimer = source.ReadBoolean();
					break;
				case 8: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// Field 8 goes to failOutcome through the same reader, kept separate from
					// successOutcome by field number alone.
					PlayerSave.QuestOutcome sub = MyPlayerSerializer.ReadQuestOutcome(instance.failOutcome, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.failOutcome = sub;
					}
					break;
				}
				case 9: {
					// Goals already in questGoals stay, and the elements read here are added after
					// them.
					List<PlayerSave.QuestGoalData> field = instance.questGoals;
					if (field == null) {
						field = new List<PlayerSave.QuestGoalData>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.QuestGoalData el = MyPlayerSerializer.ReadQuestGoalData(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 10:
					instance.priority = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.QuestData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an event: a type string under field 1 and a list of parameter strings, each as its
	/// own field-2 record.
	/// </summary>
	private static void WriteQuestEventData(PlayerSave.QuestEventData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestEventData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestEventData), instance.GetType());
		string eventType = instance.eventType;
		if (eventType != null && eventType != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(eventType, dest);
		}
		List<string> eventParams = instance.eventParams;
		if (eventParams != null) {
			// Elements are written even when they are "". Unlike single string fields, list
			// entries are not filtered, so an empty parameter keeps its position and the count
			// survives a round trip.
			using (List<string>.Enumerator en = eventParams.GetEnumerator()) { while (en.MoveNext()) { string el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(el, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads an event. Field 1 sets eventType, and each field-2 record adds one parameter string.
	/// </summary>
	private static PlayerSave.QuestEventData ReadQuestEventData(PlayerSave.QuestEventData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestEventData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.eventType = text;
					}
					break;
				}
				case 2: {
					List<string> field = instance.eventParams;
					if (field == null) {
						field = new List<string>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						// Strings are read directly and added without the null check used for
						// single string fields. Adjacent field-2 records are taken in one pass.
						field.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.QuestEventData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a quest goal in eleven fields: six strings, four integers and one nested QuestOutcome
	/// under field 4.
	/// </summary>
	private static void WriteQuestGoalData(PlayerSave.QuestGoalData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestGoalData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestGoalData), instance.GetType());
		string goalName = instance.goalName;
		if (goalName != null && goalName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(goalName, dest);
		}
		string localizedName = instance.localizedName;
		if (localizedName != null && localizedName != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(localizedName, dest);
		}
		string goalShortHand = instance.goalShortHand;
		if (goalShortHand != null && goalShortHand != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(goalShortHand, dest);
		}
		// goalCompletionOutcome uses the same WriteQuestOutcome as the success and fail outcomes
		// of QuestData.
		PlayerSave.QuestOutcome goalCompletionOutcome = instance.goalCompletionOutcome;
		if (goalCompletionOutcome != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			var oldToken=ProtoWriter.StartSubItem(goalCompletionOutcome, dest);
			MyPlayerSerializer.WriteQuestOutcome(goalCompletionOutcome, dest);
			ProtoWriter.EndSubItem(oldToken, dest);
		}
		string goalTypeName = instance.goalTypeName;
		if (goalTypeName != null && goalTypeName != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(goalTypeName, dest);
		}
		int goalCompletionRequirement = instance.goalCompletionRequirement;
		if (goalCompletionRequirement != 0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(goalCompletionRequirement, dest);
		}
		// The two hash strings are written as given under fields 7 and 8, and are omitted only
		// when null or "".
		string goalHashValue1 = instance.goalHashValue1;
		if (goalHashValue1 != null && goalHashValue1 != "") {
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(goalHashValue1, dest);
		}
		string goalHashValue2 = instance.goalHashValue2;
		if (goalHashValue2 != null && goalHashValue2 != "") {
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(goalHashValue2, dest);
		}
		// The minimum under field 9 and the maximum under field 10 are written separately. This
		// writer neither compares nor orders them, and a 0 on either side is omitted.
		int goalValueRangeMin = instance.goalValueRangeMin;
		if (goalValueRangeMin != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(goalValueRangeMin, dest);
		}
		int goalValueRangeMax = instance.goalValueRangeMax;
		if (goalValueRangeMax != 0) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoWriter.WriteInt32(goalValueRangeMax, dest);
		}
		// A goalRevealIndex of 0 is omitted, so after a read index 0 and a missing index both give
		// the prior value.
		int goalRevealIndex = instance.goalRevealIndex;
		if (goalRevealIndex != 0) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoWriter.WriteInt32(goalRevealIndex, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a quest goal. Each of the eleven known fields overwrites its member, and field 4
	/// merges into the current goalCompletionOutcome.
	/// </summary>
	private static PlayerSave.QuestGoalData ReadQuestGoalData(PlayerSave.QuestGoalData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestGoalData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.goalName = text;
					}
					break;
				}
				case 2: {
					string text = source.ReadString();
					if (text != null) {
						instance.localizedName = text;
					}
					break;
				}
				case 3: {
					string text = source.ReadString();
					if (text != null) {
						instance.goalShortHand = text;
					}
					break;
				}
				case 4: {
					SubItemToken l = ProtoReader.StartSubItem(source);
					// Passing the existing goalCompletionOutcome means an empty field 4 still
					// gives a non-null default outcome when the member was null.
					PlayerSave.QuestOutcome sub = MyPlayerSerializer.ReadQuestOutcome(instance.goalCompletionOutcome, source);
					ProtoReader.EndSubItem(l, source);
					if (sub != null) {
						instance.goalCompletionOutcome = sub;
					}
					break;
				}
				case 5: {
					string text = source.ReadString();
					if (text != null) {
						instance.goalTypeName = text;
					}
					break;
				}
				case 6:
					instance.goalCompletionRequirement = source.ReadInt32();
					break;
				case 7: {
					string text = source.ReadString();
					if (text != null) {
						instance.goalHashValue1 = text;
					}
					break;
				}
				case 8: {
					string text = source.ReadString();
					if (text != null) {
						instance.goalHashValue2 = text;
					}
					break;
				}
				case 9:
					instance.goalValueRangeMin = source.ReadInt32();
					break;
				case 10:
					instance.goalValueRangeMax = source.ReadInt32();
					break;
				case 11:
					instance.goalRevealIndex = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.QuestGoalData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an outcome as three repeated sub-item fields: rewards under 1, variable changes under
	/// 2 and events under 3, each framed element by element.
	/// </summary>
	private static void WriteQuestOutcome(PlayerSave.QuestOutcome instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestOutcome)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestOutcome), instance.GetType());
		List<PlayerSave.QuestRewardData> outcomeRewards = instance.outcomeRewards;
		if (outcomeRewards != null) {
			using (List<PlayerSave.QuestRewardData>.Enumerator en = outcomeRewards.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.QuestRewardData el = en.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteQuestRewardData(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		List<PlayerSave.QuestVarChangeData> outcomeVarChanges = instance.outcomeVarChanges;
		if (outcomeVarChanges != null) {
			// Each QuestVarChangeData is written by WriteQuestVarChangeData within its own field-2
			// length prefix.
			using (List<PlayerSave.QuestVarChangeData>.Enumerator en = outcomeVarChanges.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.QuestVarChangeData el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteQuestVarChangeData(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		List<PlayerSave.QuestEventData> outcomeEvents = instance.outcomeEvents;
		if (outcomeEvents != null) {
			// Events are framed the same way under field 3. Their bodies come from
			// WriteQuestEventData.
			using (List<PlayerSave.QuestEventData>.Enumerator en = outcomeEvents.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.QuestEventData el = en.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteQuestEventData(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads an outcome. Each of the three repeated fields adds new objects after any items already
	/// held in the matching list.
	/// </summary>
	private static PlayerSave.QuestOutcome ReadQuestOutcome(PlayerSave.QuestOutcome instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestOutcome(), source);
			}
			switch (num) {
				case 1: {
					List<PlayerSave.QuestRewardData> field = instance.outcomeRewards;
					if (field == null) {
						field = new List<PlayerSave.QuestRewardData>();
					}
					// Remembers field 1 so that only adjacent reward records are taken in this
					// pass. A later field-1 record re-enters the case and adds further elements.
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.QuestRewardData el = MyPlayerSerializer.ReadQuestRewardData(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 2: {
					List<PlayerSave.QuestVarChangeData> field = instance.outcomeVarChanges;
					if (field == null) {
						field = new List<PlayerSave.QuestVarChangeData>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// A new QuestVarChangeData is read for every record, so two changes to the
						// same variable stay as two list entries.
						PlayerSave.QuestVarChangeData el = MyPlayerSerializer.ReadQuestVarChangeData(null, source);
						ProtoReader.EndSubItem(l, source);
						field.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 3: {
					List<PlayerSave.QuestEventData> field = instance.outcomeEvents;
					if (field == null) {
						field = new List<PlayerSave.QuestEventData>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Event elements are read with a null target and framed by the sub-item
						// token, like the other two lists.
						PlayerSave.QuestEventData el = MyPlayerSerializer.ReadQuestEventData(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.QuestOutcome(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes one reward: an id string under field 1 and an integer amount under field 2.
	/// </summary>
	private static void WriteQuestRewardData(PlayerSave.QuestRewardData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestRewardData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestRewardData), instance.GetType());
		string rewardId = instance.rewardId;
		if (rewardId != null && rewardId != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(rewardId, dest);
		}
		int rewardAmount = instance.rewardAmount;
		// An amount of 0 is omitted. A negative amount is written as a ten-byte sign-extended
		// varint after the header 0x10.
		if (rewardAmount != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardAmount, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a reward. Field 1 is stored only when non-null and field 2 overwrites the amount.
	/// </summary>
	private static PlayerSave.QuestRewardData ReadQuestRewardData(PlayerSave.QuestRewardData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestRewardData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.rewardId = text;
					}
					break;
				}
				case 2:
					instance.rewardAmount = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.QuestRewardData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the quest save container: every ActiveQuest becomes a field-1 sub-item written by
	/// WriteActiveQuest.
	/// </summary>
	private static void WriteQuestSaveData(PlayerSave.QuestSaveData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestSaveData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestSaveData), instance.GetType());
		List<PlayerSave.ActiveQuest> activeQuests = instance.activeQuests;
		if (activeQuests != null) {
			using (List<PlayerSave.ActiveQuest>.Enumerator en = activeQuests.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ActiveQuest el = en.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteActiveQuest(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the quest save container. Runs of field-1 records are read into new ActiveQuest
	/// objects through ReadActiveQuest.
	/// </summary>
	private static PlayerSave.QuestSaveData ReadQuestSaveData(PlayerSave.QuestSaveData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestSaveData(), source);
			}
			switch (num) {
				case 1: {
					// Existing activeQuests items are kept, and the quests read here are added
					// after them in record order.
					List<PlayerSave.ActiveQuest> field = instance.activeQuests;
					if (field == null) {
						field = new List<PlayerSave.ActiveQuest>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.ActiveQuest el = MyPlayerSerializer.ReadActiveQuest(null, source);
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
			ProtoReader.NoteObject(instance = new PlayerSave.QuestSaveData(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a variable change: the variable name under field 1 and the integer value under field
	/// 2.
	/// </summary>
	private static void WriteQuestVarChangeData(PlayerSave.QuestVarChangeData instance, ProtoWriter dest) {
		if(instance.GetType() != typeof(PlayerSave.QuestVarChangeData)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.QuestVarChangeData), instance.GetType());
		string variableName = instance.variableName;
		if (variableName != null && variableName != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(variableName, dest);
		}
		int variableValue = instance.variableValue;
		// A change to 0 writes no value field. Read back, variableValue is 0 only because a fresh
		// object starts there, and it would be kept at its old value if the object were reused.
		if (variableValue != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(variableValue, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a variable change with the same merge-or-create loop, so it returns a default object
	/// for an empty sub-item.
	/// </summary>
	private static PlayerSave.QuestVarChangeData ReadQuestVarChangeData(PlayerSave.QuestVarChangeData instance, ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			if (instance == null) {
				ProtoReader.NoteObject(instance = new PlayerSave.QuestVarChangeData(), source);
			}
			switch (num) {
				case 1: {
					string text = source.ReadString();
					if (text != null) {
						instance.variableName = text;
					}
					break;
				}
				case 2:
					instance.variableValue = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.QuestVarChangeData(), source);
		}
		return instance;
	}
}

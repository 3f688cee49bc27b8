/*
 * Converts player-save records (contacts, contact lists, customizations, promo NPCs, promo state,
 * game-manager state and gifts) to and from the protobuf wire format using protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each record type has a Write method that emits its
 * non-default fields in ascending field-number order and a Read method that loops over field
 * headers until the current message ends, dispatching on the field number. Nested records and
 * their lists are written as length-delimited sub-items: the parent writer calls the child's Write
 * method between StartSubItem and EndSubItem, and the parent reader calls the child's Read method
 * with null between the matching reader calls. Fields a reader does not recognise are kept as
 * extension data on the instance and are written back by the next Write, so they survive a
 * load-save cycle.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyPlayerSerializer : TypeModel {
	/// <summary>
	/// Emits one ContactDefinition as a sequence of tagged fields into dest; the caller is
	/// responsible for any surrounding sub-item framing. The subtype check below rejects any class
	/// derived from ContactDefinition, because only the exact type's fields are known here.
	/// </summary>
	private static void WriteContactDefinition(PlayerSave.ContactDefinition instance, ProtoWriter dest) {
		// instance is of type PlayerSave/ContactDefinition
		if(instance.GetType() != typeof(PlayerSave.ContactDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ContactDefinition), instance.GetType());
		// Zero, false and null values are skipped, so a default-valued field costs no bytes and,
		// on read, is left at whatever the new object's constructor set.
		int field11val = instance.npcIndex;
		if (field11val != 0) {
			// The header packs field number and wire type as (field << 3) | type; field 1 with
			// Variant (0) is the single byte 0x08, so npcIndex 5 is written as 0x08 0x05.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field11val, dest);
		}
		// Field 2 as a Variant boolean: true becomes the two bytes 0x10 0x01.
		bool field12val = instance.isRomantic;
		if (field12val != false) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(field12val, dest);
		}
		// Signed ints use plain varints, not zigzag, so a negative relationshipValue such as -1 is
		// sign-extended and takes ten bytes, while small positives take one.
		int field13val = instance.relationshipValue;
		if (field13val != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field13val, dest);
		}
		bool field14val = instance.broken;
		if (field14val != false) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(field14val, dest);
		}
		// Unsigned fields use varints as well: 300 is written as 0xAC 0x02 after the header byte
		// 0x28 for field 5.
		uint field15val = instance.lastInvite;
		if (field15val != (uint)0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(field15val, dest);
		}
		uint field16val = instance.availableTime;
		if (field16val != (uint)0) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(field16val, dest);
		}
		uint field17val = instance.numSexyTimes;
		if (field17val != (uint)0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(field17val, dest);
		}
		// Writes back any unrecognised fields that ReadContactDefinition stored in the instance's
		// extension data, after all known fields.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Rebuilds a ContactDefinition from the current message or sub-item, filling instance if one
	/// is passed and otherwise creating one on the first field seen. It never returns null.
	/// </summary>
	private static PlayerSave.ContactDefinition ReadContactDefinition(PlayerSave.ContactDefinition instance, ProtoReader source) {
		// instance is of type PlayerSave/ContactDefinition (possibly null)
		int num;
		// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
		// loop; fields may arrive in any order and a repeated scalar field simply overwrites the
		// earlier value.
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
					// The object is created lazily and registered with NoteObject before its
					// fields are set, so reference tracking in the reader sees it as soon as it
					// exists.
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.npcIndex = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.isRomantic = source.ReadBoolean();
					break;
				case 3:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.relationshipValue = source.ReadInt32();
					break;
				case 4:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.broken = source.ReadBoolean();
					break;
				case 5:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.lastInvite = source.ReadUInt32();
					break;
				case 6:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.availableTime = source.ReadUInt32();
					break;
				case 7:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					instance.numSexyTimes = source.ReadUInt32();
					break;
				// Any field number not listed above, for instance one added by a newer save
				// layout, lands here rather than causing an error.
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
					}
					// Copies the raw bytes of the unknown field into the instance's extension
					// data, which WriteContactDefinition appends again on save.
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		// An empty message (zero fields, as written when every value is default) still yields a
		// fresh object instead of null.
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ContactDefinition(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the contact lists: two counters, then each contact of the current and deleted lists
	/// as its own nested message, then the bought-slot count.
	/// </summary>
	private static void WriteContactsLists(PlayerSave.ContactsLists instance, ProtoWriter dest) {
		// instance is of type PlayerSave/ContactsLists
		if(instance.GetType() != typeof(PlayerSave.ContactsLists)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.ContactsLists), instance.GetType());
		int field18val = instance.contactsListSize;
		if (field18val != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field18val, dest);
		}
		int field19val = instance.contactCount;
		if (field19val != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field19val, dest);
		}
		// A null list is skipped entirely; an empty list also writes nothing, so the two cannot be
		// told apart after a round trip.
		List<PlayerSave.ContactDefinition> field20val = instance.currentContacts;
		if (field20val != null) {
			// Each element gets its own field-3 header, so a list of three contacts produces three
			// consecutive field-3 entries rather than one packed block.
			using (List<PlayerSave.ContactDefinition>.Enumerator en = field20val.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ContactDefinition el = en.Current;
				// WireType.String marks the value as length-delimited; for field 3 the header byte
				// is 0x1A.
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem opens a length-prefixed region and returns a token; EndSubItem must
				// receive that same token after the child is written so the length can be filled
				// in, and the calls must nest in this order.
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteContactDefinition(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		// Deleted contacts use the same element encoding as current contacts but under field 4,
		// which is the only thing that separates the two lists on the wire.
		List<PlayerSave.ContactDefinition> field21val = instance.deletedContacts;
		if (field21val != null) {
			using (List<PlayerSave.ContactDefinition>.Enumerator en = field21val.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.ContactDefinition el = en.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteContactDefinition(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		int field22val = instance.boughtContactSlots;
		if (field22val != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field22val, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a ContactsLists message, appending nested contacts to the current or deleted list
	/// according to the field number and keeping unknown fields as extension data.
	/// </summary>
	private static PlayerSave.ContactsLists ReadContactsLists(PlayerSave.ContactsLists instance, ProtoReader source) {
		// instance is of type PlayerSave/ContactsLists (possibly null)
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					instance.contactsListSize = source.ReadInt32();
					break;
				case 2:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					instance.contactCount = source.ReadInt32();
					break;
				// Braces give this case its own scope so the local names used here do not clash
				// with those in case 4.
				case 3: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					// When the instance already has a list, elements are appended after the ones
					// it holds, so reading into a populated instance accumulates contacts.
					List<PlayerSave.ContactDefinition> field = instance.currentContacts;
					if (field == null) {
						field = new List<PlayerSave.ContactDefinition>();
					}
					// Remembers which field started this run so the do-while below only continues
					// while the next header carries the same number.
					int fieldNumber = source.FieldNumber;
					do {
						List<PlayerSave.ContactDefinition> field2 = field;
						// Narrows the reader to the element's length-prefixed bytes; inside
						// ReadContactDefinition, ReadFieldHeader returns 0 at that boundary.
						SubItemToken l = ProtoReader.StartSubItem(source);
						// Passing null makes every element a newly created ContactDefinition
						// rather than reusing an existing one.
						PlayerSave.ContactDefinition el = MyPlayerSerializer.ReadContactDefinition(null, source);
						// Restores the outer message's limit using the token; skipping this would
						// leave the reader confined to the finished element.
						ProtoReader.EndSubItem(l, source);
						// TryReadFieldHeader in the loop condition only consumes the next header
						// if it matches fieldNumber, so three back-to-back field-3 entries are
						// read in one pass and a different field is left for the outer switch.
						field2.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 4: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					List<PlayerSave.ContactDefinition> field3 = instance.deletedContacts;
					if (field3 == null) {
						field3 = new List<PlayerSave.ContactDefinition>();
					}
					int fieldNumber2 = source.FieldNumber;
					do {
						List<PlayerSave.ContactDefinition> field4 = field3;
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.ContactDefinition el = MyPlayerSerializer.ReadContactDefinition(null, source);
						ProtoReader.EndSubItem(l, source);
						field4.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber2));
					break;
				}
				case 5:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					instance.boughtContactSlots = source.ReadInt32();
					break;
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
					}
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.ContactsLists(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a Customization: index, three text fields, a packed colour value and a list of
	/// Vector2 pivot overrides, each override as a nested message under field 6.
	/// </summary>
	private static void WriteCustomization(PlayerSave.Customization instance, ProtoWriter dest) {
		// instance is of type PlayerSave/Customization
		if(instance.GetType() != typeof(PlayerSave.Customization)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.Customization), instance.GetType());
		int field23val = instance.customizationIndex;
		if (field23val != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field23val, dest);
		}
		string field24val = instance.customizationName;
		// Both null and "" are treated as absent; a string set to "" therefore reads back as
		// whatever the constructor assigns to that field.
		if (field24val != null && field24val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(field24val, dest);
		}
		string field25val = instance.slotName;
		if (field25val != null && field25val != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(field25val, dest);
		}
		string field26val = instance.colorName;
		if (field26val != null && field26val != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(field26val, dest);
		}
		// color is written as an unsigned varint, so a value with the high bit set, such as
		// 0xFF000000, takes five bytes.
		uint field27val = instance.color;
		if (field27val != (uint)0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(field27val, dest);
		}
		// Pivot overrides follow the same repeated nested-message pattern as contacts: one field-6
		// header (byte 0x32) and one sub-item per Vector2.
		List<PlayerSave.Vector2> field28val = instance.pivotOverrides;
		if (field28val != null) {
			using (List<PlayerSave.Vector2>.Enumerator en = field28val.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.Vector2 el = en.Current;
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteVector2(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads a Customization, creating it on the first field, and appends any field-6 Vector2
	/// elements to pivotOverrides.
	/// </summary>
	private static PlayerSave.Customization ReadCustomization(PlayerSave.Customization instance, ProtoReader source) {
		// instance is of type PlayerSave/Customization (possibly null)
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					instance.customizationIndex = source.ReadInt32();
					break;
				case 2: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					// The string is only assigned when ReadString gives a non-null result, leaving
					// the existing value in place otherwise.
					string text = source.ReadString();
					if (text != null) {
						instance.customizationName = text;
					}
					break;
				}
				case 3: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					string text2 = source.ReadString();
					if (text2 != null) {
						instance.slotName = text2;
					}
					break;
				}
				case 4: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					string text3 = source.ReadString();
					if (text3 != null) {
						instance.colorName = text3;
					}
					break;
				}
				case 5:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					instance.color = source.ReadUInt32();
					break;
				// Same run-reading loop as the contact lists: consecutive field-6 entries are
				// gathered in one pass, each read into a new Vector2 via ReadVector2 with null.
				case 6: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					List<PlayerSave.Vector2> field = instance.pivotOverrides;
					if (field == null) {
						field = new List<PlayerSave.Vector2>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						List<PlayerSave.Vector2> field2 = field;
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.Vector2 el = MyPlayerSerializer.ReadVector2(null, source);
						ProtoReader.EndSubItem(l, source);
						field2.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
					}
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.Customization(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes an EvergreenNPC as at most two length-delimited string fields, npc and anchor,
	/// skipping either when null or empty.
	/// </summary>
	private static void WriteEvergreenNPC(PlayerSave.EvergreenNPC instance, ProtoWriter dest) {
		// instance is of type PlayerSave/EvergreenNPC
		if(instance.GetType() != typeof(PlayerSave.EvergreenNPC)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.EvergreenNPC), instance.GetType());
		string field29val = instance.npc;
		if (field29val != null && field29val != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(field29val, dest);
		}
		string field30val = instance.anchor;
		if (field30val != null && field30val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(field30val, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads an EvergreenNPC; an element with neither field present still comes back as a new,
	/// unset object rather than null.
	/// </summary>
	private static PlayerSave.EvergreenNPC ReadEvergreenNPC(PlayerSave.EvergreenNPC instance, ProtoReader source) {
		// instance is of type PlayerSave/EvergreenNPC (possibly null)
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenNPC(), source);
					}
					string text = source.ReadString();
					if (text != null) {
						instance.npc = text;
					}
					break;
				}
				case 2: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenNPC(), source);
					}
					string text2 = source.ReadString();
					if (text2 != null) {
						instance.anchor = text2;
					}
					break;
				}
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenNPC(), source);
					}
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.EvergreenNPC(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the promo state: five strings under fields 1 to 5, the NPC list as repeated nested
	/// messages under field 6, then two int indices under fields 7 and 8.
	/// </summary>
	private static void WriteEvergreenPromo(PlayerSave.EvergreenPromo instance, ProtoWriter dest) {
		// instance is of type PlayerSave/EvergreenPromo
		if(instance.GetType() != typeof(PlayerSave.EvergreenPromo)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.EvergreenPromo), instance.GetType());
		string field31val = instance.currentTemplate;
		if (field31val != null && field31val != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(field31val, dest);
		}
		string field32val = instance.currentProjectType;
		if (field32val != null && field32val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(field32val, dest);
		}
		string field33val = instance.currentProjectLocation;
		if (field33val != null && field33val != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(field33val, dest);
		}
		string field34val = instance.currentProjectName;
		if (field34val != null && field34val != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(field34val, dest);
		}
		string field35val = instance.currentRole;
		if (field35val != null && field35val != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(field35val, dest);
		}
		// Each NPC is written by WriteEvergreenNPC inside its own sub-item, so the NPC's own field
		// numbers 1 and 2 do not collide with this message's fields 1 and 2.
		List<PlayerSave.EvergreenNPC> field36val = instance.evergreenNPCs;
		if (field36val != null) {
			using (List<PlayerSave.EvergreenNPC>.Enumerator en = field36val.GetEnumerator()) { while (en.MoveNext()) { PlayerSave.EvergreenNPC el = en.Current;
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				var oldToken=ProtoWriter.StartSubItem(el, dest);
				MyPlayerSerializer.WriteEvergreenNPC(el, dest);
				ProtoWriter.EndSubItem(oldToken, dest);
			} }
		}
		// The indices come after the list on the wire, but readers match on field number, so the
		// order here is not required for reading.
		int field37val = instance.currentProjectIndex;
		if (field37val != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field37val, dest);
		}
		int field38val = instance.currentTypeIndex;
		if (field38val != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field38val, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the promo state; string fields are assigned individually and NPC elements are appended
	/// to evergreenNPCs in the order they appear.
	/// </summary>
	private static PlayerSave.EvergreenPromo ReadEvergreenPromo(PlayerSave.EvergreenPromo instance, ProtoReader source) {
		// instance is of type PlayerSave/EvergreenPromo (possibly null)
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					string text = source.ReadString();
					if (text != null) {
						instance.currentTemplate = text;
					}
					break;
				}
				case 2: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					string text2 = source.ReadString();
					if (text2 != null) {
						instance.currentProjectType = text2;
					}
					break;
				}
				case 3: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					string text3 = source.ReadString();
					if (text3 != null) {
						instance.currentProjectLocation = text3;
					}
					break;
				}
				case 4: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					string text4 = source.ReadString();
					if (text4 != null) {
						instance.currentProjectName = text4;
					}
					break;
				}
				case 5: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					string text5 = source.ReadString();
					if (text5 != null) {
						instance.currentRole = text5;
					}
					break;
				}
				// If field-6 entries are split by another field, the case runs again for the later
				// run and appends those NPCs after the earlier ones.
				case 6: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					List<PlayerSave.EvergreenNPC> field = instance.evergreenNPCs;
					if (field == null) {
						field = new List<PlayerSave.EvergreenNPC>();
					}
					int fieldNumber = source.FieldNumber;
					do {
						List<PlayerSave.EvergreenNPC> field2 = field;
						SubItemToken l = ProtoReader.StartSubItem(source);
						PlayerSave.EvergreenNPC el = MyPlayerSerializer.ReadEvergreenNPC(null, source);
						ProtoReader.EndSubItem(l, source);
						field2.Add(el);
					} while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 7:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					instance.currentProjectIndex = source.ReadInt32();
					break;
				case 8:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					instance.currentTypeIndex = source.ReadInt32();
					break;
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
					}
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.EvergreenPromo(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes the game-manager state: three location or scene strings and the last project id, each
	/// omitted when null, empty or zero.
	/// </summary>
	private static void WriteGameManagerSave(PlayerSave.GameManagerSave instance, ProtoWriter dest) {
		// instance is of type PlayerSave/GameManagerSave
		if(instance.GetType() != typeof(PlayerSave.GameManagerSave)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.GameManagerSave), instance.GetType());
		string field39val = instance.lastLocation;
		if (field39val != null && field39val != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(field39val, dest);
		}
		string field40val = instance.previousLocation;
		if (field40val != null && field40val != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(field40val, dest);
		}
		string field41val = instance.previousScene;
		if (field41val != null && field41val != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(field41val, dest);
		}
		// A lastProjectID of 0 is not written, so after reading it stays at the constructor's
		// value.
		int field42val = instance.lastProjectID;
		if (field42val != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field42val, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
	/// <summary>
	/// Reads the game-manager state; unknown fields go to extension data as in the other readers.
	/// </summary>
	private static PlayerSave.GameManagerSave ReadGameManagerSave(PlayerSave.GameManagerSave instance, ProtoReader source) {
		// instance is of type PlayerSave/GameManagerSave (possibly null)
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
					}
					string text = source.ReadString();
					if (text != null) {
						instance.lastLocation = text;
					}
					break;
				}
				case 2: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
					}
					string text2 = source.ReadString();
					if (text2 != null) {
						instance.previousLocation = text2;
					}
					break;
				}
				case 3: {
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
					}
					string text3 = source.ReadString();
					if (text3 != null) {
						instance.previousScene = text3;
					}
					break;
				}
				case 4:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
					}
					instance.lastProjectID = source.ReadInt32();
					break;
				default:
					if (instance == null) {
						ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
					}
					source.AppendExtensionData((IExtensible)instance);
					break;
			}
		}
		if (instance == null) {
			ProtoReader.NoteObject(instance = new PlayerSave.GameManagerSave(), source);
		}
		return instance;
	}
	/// <summary>
	/// Writes a gift: a target id string, a list of customization keys and a style-point count.
	/// </summary>
	private static void WriteGiftToSend(PlayerSave.GiftToSend instance, ProtoWriter dest) {
		// instance is of type PlayerSave/GiftToSend
		if(instance.GetType() != typeof(PlayerSave.GiftToSend)) TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.GiftToSend), instance.GetType());
		// Field 1 is skipped when null or empty, like the other strings in this class.
		string field46val = instance.targetZenmetorId;
		if (field46val != null && field46val != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(field46val, dest);
		}
		// Strings need no sub-item framing because WriteString already writes a length prefix.
		List<string> field47val = instance.customizationKeys;
		if (field47val != null) {
			// Each key gets its own field-2 header; unlike the single string fields, an individual
			// "" key is still written, so empty entries keep their place in the list.
			using (List<string>.Enumerator en = field47val.GetEnumerator()) { while (en.MoveNext()) { string el = en.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(el, dest);
			} }
		}
		int field48val = instance.stylePoints;
		if (field48val != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field48val, dest);
		}
		// Unknown fields captured when the gift was read are appended after the known ones.
		ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
	}
}

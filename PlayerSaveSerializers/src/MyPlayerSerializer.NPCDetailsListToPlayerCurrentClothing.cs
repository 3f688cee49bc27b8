public sealed partial class MyPlayerSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Each entry of npcList is written as one occurrence of repeated field 1, holding a nested
	/// message that WriteNPCDetails fills. A null list and an empty list both write nothing for
	/// field 1, so the two cases cannot be told apart after a round trip.
	/// </summary>
	private static void WriteNPCDetailsList(PlayerSave.NPCDetailsList obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type passes this check. An instance of any derived type makes
		// ThrowUnexpectedSubtype throw before a single byte of it is written.
		if ((object)obj.GetType() != (object)typeof(PlayerSave.NPCDetailsList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.NPCDetailsList), obj.GetType());
		}
		System.Collections.Generic.List<PlayerSave.NPCDetails> list = obj.npcList;
		if (list != null)
		{
			foreach (PlayerSave.NPCDetails item in list)
			{
				// Field 1 with wire type String (length-delimited) gives the tag byte (1 << 3) | 2
				// = 10. That tag is repeated once per list entry, not once per list.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so the writer can emit the
				// length prefix of the element. The token must go back to the matching EndSubItem,
				// in nested order, after WriteNPCDetails has returned.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteNPCDetails(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Fields that ReadNPCDetailsList stored as extension data are written back after the known
		// field. This lets numbers this code does not handle survive a read followed by a write.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Fills the passed obj, or builds one when obj is null, until ReadFieldHeader returns 0 at the
	/// end of the current message or sub-item. The result is always non-null.
	/// </summary>
	private static PlayerSave.NPCDetailsList ReadNPCDetailsList(PlayerSave.NPCDetailsList obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				// The instance is created only when the first field arrives. NoteObject registers
				// it with the reader before its contents are read, and every branch repeats this
				// guard because any field may come first.
				if (obj == null)
				{
					PlayerSave.NPCDetailsList created = new PlayerSave.NPCDetailsList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.NPCDetails> list = obj.npcList;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.NPCDetails>();
				}
				// The current field number is kept so the do-while keeps consuming consecutive
				// entries with the same tag. TryReadFieldHeader advances only when the next header
				// matches; otherwise it leaves that header for the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes ReadNPCDetails build a fresh element for each entry on
					// the wire. A stream with three field-1 entries therefore adds three separate
					// objects.
					PlayerSave.NPCDetails item = ReadNPCDetails(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.NPCDetailsList created = new PlayerSave.NPCDetailsList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Any field number other than 1 is kept on obj as extension data rather than
				// thrown away. WriteNPCDetailsList then appends it again on the next write.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		// A message with zero fields never enters the loop body. It still yields a new, noted
		// instance here, so callers never get null back.
		if (obj == null)
		{
			PlayerSave.NPCDetailsList created = new PlayerSave.NPCDetailsList();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Follows the same scheme as WriteNPCDetailsList: every element of npcList becomes repeated
	/// field 1, written by WriteListListCustomizations inside its own length-prefixed sub-item.
	/// </summary>
	private static void WriteNPCOwnedCustomizationsList(PlayerSave.NPCOwnedCustomizationsList obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != (object)typeof(PlayerSave.NPCOwnedCustomizationsList))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.NPCOwnedCustomizationsList), obj.GetType());
		}
		System.Collections.Generic.List<PlayerSave.ListListCustomizations> list = obj.npcList;
		if (list != null)
		{
			foreach (PlayerSave.ListListCustomizations item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// The element writer runs between StartSubItem and EndSubItem, so its fields are
				// counted in this element's length prefix only.
				WriteListListCustomizations(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields captured on read are appended after the list, so they keep their place at
		// the end of this message.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Mirrors ReadNPCDetailsList for NPCOwnedCustomizationsList. Field 1 entries are collected one
	/// sub-item at a time, anything else goes to extension data, and an empty message still returns
	/// a new instance.
	/// </summary>
	private static PlayerSave.NPCOwnedCustomizationsList ReadNPCOwnedCustomizationsList(PlayerSave.NPCOwnedCustomizationsList obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					PlayerSave.NPCOwnedCustomizationsList created = new PlayerSave.NPCOwnedCustomizationsList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.ListListCustomizations> list = obj.npcList;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.ListListCustomizations>();
				}
				// Consecutive field-1 entries are drained in the inner loop. If other fields are
				// interleaved between them, the outer loop comes back to this branch for each run.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is read into a new ListListCustomizations because null is
					// passed, never into an existing entry.
					PlayerSave.ListListCustomizations item = ReadListListCustomizations(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.NPCOwnedCustomizationsList created = new PlayerSave.NPCOwnedCustomizationsList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Unrecognised numbers are stored rather than skipped, so they reach
				// WriteNPCOwnedCustomizationsList again unchanged.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		if (obj == null)
		{
			PlayerSave.NPCOwnedCustomizationsList created = new PlayerSave.NPCOwnedCustomizationsList();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Scalars are written only when they differ from their default: a null or empty name, a zero
	/// time and a false purchased flag are all omitted. For example, a sale with name "x",
	/// startTime 5 and purchased false produces only fields 1 and 2.
	/// </summary>
	private static void WriteOneTimeSale(PlayerSave.OneTimeSale obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != (object)typeof(PlayerSave.OneTimeSale))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.OneTimeSale), obj.GetType());
		}
		string name = obj.name;
		if (name != null)
		{
			// An empty string is skipped just like null. On read, the name therefore stays
			// whatever the receiving object already holds, and "" and null are not distinguished.
			if (name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
		}
		long startTime = obj.startTime;
		if (startTime != 0L)
		{
			// Wire type Variant gives the tag (2 << 3) | 0 = 16. A negative long still encodes as
			// a varint, which takes ten bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(startTime, writer);
		}
		bool purchased = obj.purchased;
		if (purchased)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			// True is encoded as varint 1 under tag (3 << 3) = 24; false never reaches the stream.
			ProtoBuf.ProtoWriter.WriteBoolean(purchased, writer);
		}
		long purchaseTime = obj.purchaseTime;
		if (purchaseTime != 0L)
		{
			// purchaseTime and endTime follow the same zero-skipping rule as startTime, under
			// fields 4 and 5.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(purchaseTime, writer);
		}
		long endTime = obj.endTime;
		if (endTime != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(endTime, writer);
		}
		// Stored unknown fields go after field 5, so a sale read from newer data keeps them on
		// rewrite.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Fields may arrive in any order. Each branch creates obj lazily and then overwrites a single
	/// member, so if a scalar field appears twice the last value wins, and members whose fields are
	/// absent keep their current values.
	/// </summary>
	private static PlayerSave.OneTimeSale ReadOneTimeSale(PlayerSave.OneTimeSale obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The null check keeps the existing name when ReadString yields null, instead of
				// clearing it.
				string name = reader.ReadString();
				if (name != null)
				{
					obj.name = name;
				}
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// An absent field 2 leaves startTime untouched. Because zero is never written, a
				// stored 0 and a missing field read back the same.
				long startTime = reader.ReadInt64();
				obj.startTime = startTime;
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Field 3 sets purchased from the varint; any nonzero value reads as true under
				// the usual varint boolean rule.
				bool purchased = reader.ReadBoolean();
				obj.purchased = purchased;
			}
			else if (field == 4)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				long purchaseTime = reader.ReadInt64();
				obj.purchaseTime = purchaseTime;
			}
			else if (field == 5)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// endTime is assigned directly with no check, matching fields 2 and 4.
				long endTime = reader.ReadInt64();
				obj.endTime = endTime;
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Any other number is preserved as extension data so WriteOneTimeSale can re-emit
				// it.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		// A zero-length sub-item yields a fresh, noted OneTimeSale. This is how a sale whose every
		// member was at its default round-trips.
		if (obj == null)
		{
			PlayerSave.OneTimeSale created = new PlayerSave.OneTimeSale();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes the oneTimeSales list as repeated field 1, then lastUnlockedSpecialVideo as field 2
	/// when it is neither null nor empty, then any stored unknown fields.
	/// </summary>
	private static void WriteOneTimeSales(PlayerSave.OneTimeSales obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != (object)typeof(PlayerSave.OneTimeSales))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.OneTimeSales), obj.GetType());
		}
		System.Collections.Generic.List<PlayerSave.OneTimeSale> list = obj.oneTimeSales;
		if (list != null)
		{
			foreach (PlayerSave.OneTimeSale item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// Each sale goes through WriteOneTimeSale inside its own sub-item, so its defaults
				// are skipped per element.
				WriteOneTimeSale(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		string lastVideo = obj.lastUnlockedSpecialVideo;
		if (lastVideo != null)
		{
			// An empty string is dropped like null, so reading back leaves the member unchanged.
			if (lastVideo != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(lastVideo, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Reads sales from field 1 and the video string from field 2, which may come before or after
	/// the list. An empty message still produces a new instance.
	/// </summary>
	private static PlayerSave.OneTimeSales ReadOneTimeSales(PlayerSave.OneTimeSales obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSales created = new PlayerSave.OneTimeSales();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.OneTimeSale> list = obj.oneTimeSales;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.OneTimeSale>();
				}
				// The inner loop consumes a run of consecutive field-1 headers. A field 2 between
				// two runs is handled by the outer loop, which then returns here for the second
				// run.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// ReadOneTimeSale with null always builds and notes a new sale per entry.
					PlayerSave.OneTimeSale item = ReadOneTimeSale(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSales created = new PlayerSave.OneTimeSales();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The null check keeps any existing value when ReadString yields null.
				string lastVideo = reader.ReadString();
				if (lastVideo != null)
				{
					obj.lastUnlockedSpecialVideo = lastVideo;
				}
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.OneTimeSales created = new PlayerSave.OneTimeSales();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Other numbers are kept on obj as extension data.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		if (obj == null)
		{
			PlayerSave.OneTimeSales created = new PlayerSave.OneTimeSales();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Uses field numbers 1 to 7. Fields 3 to 6 hold four lists of the same
	/// IntListCustomizationPair type written by the same element writer, so the field number is the
	/// only thing that tells them apart on the wire; swapping two numbers would send entries into
	/// the other list on read.
	/// </summary>
	private static void WritePlayerClothingData(PlayerSave.PlayerClothingData obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != (object)typeof(PlayerSave.PlayerClothingData))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.PlayerClothingData), obj.GetType());
		}
		string firstName = obj.firstName;
		if (firstName != null)
		{
			if (firstName != "")
			{
				// Field 1 is skipped when firstName is null or empty, like every string in these
				// writers.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(firstName, writer);
			}
		}
		System.Collections.Generic.List<PlayerSave.IntCustomizationPair> playerCustomizations = obj.playerCustomizations;
		if (playerCustomizations != null)
		{
			foreach (PlayerSave.IntCustomizationPair item in playerCustomizations)
			{
				// playerCustomizations uses IntCustomizationPair, a different element type from
				// fields 3 to 6, and is written through WriteIntCustomizationPair.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteIntCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> ownedCustomizations = obj.ownedCustomizations;
		if (ownedCustomizations != null)
		{
			foreach (PlayerSave.IntListCustomizationPair item in ownedCustomizations)
			{
				// ownedCustomizations entries go under field 3. The matching read branch is the
				// field == 3 case in ReadPlayerClothingData.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteIntListCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> ownedColors = obj.ownedColors;
		if (ownedColors != null)
		{
			foreach (PlayerSave.IntListCustomizationPair item in ownedColors)
			{
				// ownedColors entries use field 4 with the same sub-item framing.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteIntListCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> availableCustomizations = obj.availableCustomizations;
		if (availableCustomizations != null)
		{
			foreach (PlayerSave.IntListCustomizationPair item in availableCustomizations)
			{
				// availableCustomizations entries use field 5.
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteIntListCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> availableColors = obj.availableColors;
		if (availableColors != null)
		{
			foreach (PlayerSave.IntListCustomizationPair item in availableColors)
			{
				// availableColors entries use field 6.
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteIntListCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		long lastDressedTime = obj.lastDressedTime;
		if (lastDressedTime != 0L)
		{
			// Tag (7 << 3) | 0 = 56. lastDressedTime is written only when it is nonzero.
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(lastDressedTime, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Routes each field number to the member the writer used for it, creating obj lazily in every
	/// branch. Lists are filled one length-prefixed sub-item at a time, and a message with no
	/// fields still returns a new instance.
	/// </summary>
	private static PlayerSave.PlayerClothingData ReadPlayerClothingData(PlayerSave.PlayerClothingData obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				string firstName = reader.ReadString();
				if (firstName != null)
				{
					obj.firstName = firstName;
				}
			}
			else if (field == 2)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntCustomizationPair> list = obj.playerCustomizations;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntCustomizationPair>();
				}
				// Consecutive field-2 entries are read here in one pass. TryReadFieldHeader stops
				// at the first header with any other number.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PlayerSave.IntCustomizationPair item = ReadIntCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 3)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> list = obj.ownedCustomizations;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntListCustomizationPair>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// ReadIntListCustomizationPair receives null and returns a fresh pair for each
					// field-3 entry.
					PlayerSave.IntListCustomizationPair item = ReadIntListCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 4)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> list = obj.ownedColors;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntListCustomizationPair>();
				}
				// Field 4 reuses the same element reader as field 3; only the branch decides which
				// member is involved.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PlayerSave.IntListCustomizationPair item = ReadIntListCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 5)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> list = obj.availableCustomizations;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntListCustomizationPair>();
				}
				// Field 5 uses the same pattern, tied to availableCustomizations.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PlayerSave.IntListCustomizationPair item = ReadIntListCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 6)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntListCustomizationPair> list = obj.availableColors;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntListCustomizationPair>();
				}
				// Field 6 uses the same pattern, tied to availableColors.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					PlayerSave.IntListCustomizationPair item = ReadIntListCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else if (field == 7)
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// An absent field 7 leaves lastDressedTime as it was, since zero is never written.
				long lastDressedTime = reader.ReadInt64();
				obj.lastDressedTime = lastDressedTime;
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Unknown numbers are kept on obj for WritePlayerClothingData to append on the
				// next write.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		if (obj == null)
		{
			PlayerSave.PlayerClothingData created = new PlayerSave.PlayerClothingData();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes only playerCustomizations, as repeated field 1, using the same IntCustomizationPair
	/// element writer that PlayerClothingData uses for its field 2.
	/// </summary>
	private static void WritePlayerCurrentClothing(PlayerSave.PlayerCurrentClothing obj, ProtoBuf.ProtoWriter writer)
	{
		if ((object)obj.GetType() != (object)typeof(PlayerSave.PlayerCurrentClothing))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.PlayerCurrentClothing), obj.GetType());
		}
		System.Collections.Generic.List<PlayerSave.IntCustomizationPair> list = obj.playerCustomizations;
		if (list != null)
		{
			foreach (PlayerSave.IntCustomizationPair item in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// Each pair is framed by its own sub-item token, so one element cannot run into
				// the next.
				WriteIntCustomizationPair(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Stored unknown fields follow the list.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(object)obj, writer);
	}
	/// <summary>
	/// Reads field 1 entries one sub-item at a time and keeps other numbers as extension data. It
	/// returns a new noted instance for an empty message.
	/// </summary>
	private static PlayerSave.PlayerCurrentClothing ReadPlayerCurrentClothing(PlayerSave.PlayerCurrentClothing obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (obj == null)
				{
					PlayerSave.PlayerCurrentClothing created = new PlayerSave.PlayerCurrentClothing();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PlayerSave.IntCustomizationPair> list = obj.playerCustomizations;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PlayerSave.IntCustomizationPair>();
				}
				// The saved number lets the do-while keep taking field-1 headers until a different
				// one, or the end, appears.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Null is passed, so every entry becomes its own new IntCustomizationPair.
					PlayerSave.IntCustomizationPair item = ReadIntCustomizationPair(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
			else
			{
				if (obj == null)
				{
					PlayerSave.PlayerCurrentClothing created = new PlayerSave.PlayerCurrentClothing();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)(object)obj);
			}
		}
		// This fallback runs only when the loop saw no fields at all and no obj was passed in.
		if (obj == null)
		{
			PlayerSave.PlayerCurrentClothing created = new PlayerSave.PlayerCurrentClothing();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}

/*
 * Converts several player-save types to and from the protobuf wire format. The converted types are
 * invited guests, language tables, customization lists, NPC definitions and NPC details. Each type
 * has a Write method that emits its known fields in ascending field-number order, skipping values
 * equal to their defaults, and then re-appends any unknown fields kept from an earlier read. Each
 * matching Read method loops over field headers until the current message ends, creating the
 * target object lazily on the first field it sees. Lists are written as one length-prefixed
 * sub-message per element under a repeated field 1, and each element is rebuilt by calling the
 * element type's Read method with a null target. Writers and readers must keep the same field
 * numbers and wire types, or saved data will not load back into the right members.
 */
using PlayerSave;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class MyPlayerSerializer : TypeModel
{
	/// <summary>
	/// Writes the five InvitedGuest fields, each only when it holds a non-default value, so a guest
	/// with every field at its default produces only its extension data.
	/// </summary>
	private static void WriteInvitedGuest(object value, ProtoBuf.ProtoWriter dest)
	{
		// The check compares exact types, so an instance of a class derived from InvitedGuest
		// throws here rather than being written with only the base fields.
		if (value.GetType() != typeof(InvitedGuest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(InvitedGuest), value.GetType());
		}
		InvitedGuest invitedGuest = (InvitedGuest)value;
		string entityName = invitedGuest.entityName;
		// Null and empty strings are both omitted. On read, an omitted field is left at whatever
		// value the target object already has, so an empty entityName reads back as the initial
		// value of a new InvitedGuest.
		if (entityName != null && entityName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(entityName, dest);
		}
		int location = invitedGuest.location;
		if (location != 0)
		{
			// Int32 values go out as varints; a positive location such as 3 takes one byte, while
			// a negative one takes ten bytes because it is sign-extended to 64 bits.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(location, dest);
		}
		string anchor = invitedGuest.anchor;
		if (anchor != null && anchor != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(anchor, dest);
		}
		int projectId = invitedGuest.projectId;
		if (projectId != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(projectId, dest);
		}
		// Only true is written, since false is the default and is what the reader leaves in place
		// when field 5 is absent.
		if (invitedGuest.hasTalked)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(true, dest);
		}
		// Extension data goes after the known fields so that fields captured by ReadInvitedGuest
		// under unknown numbers are written back out unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(invitedGuest, dest);
	}

	/// <summary>
	/// Reads into the passed instance when one is given, overwriting only the fields present in the
	/// stream; with a null value a new InvitedGuest is created on the first header and registered
	/// with the reader through NoteObject before any member is set.
	/// </summary>
	private static InvitedGuest ReadInvitedGuest(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop. Any positive number is dispatched by the nested checks below.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							// Field numbers other than 1 to 5 are stored as extension data on the
							// object instead of being dropped, so they survive a later write.
							if (fieldNumber != 5)
							{
								if (value == null)
								{
									value = Activator.CreateInstance(typeof(InvitedGuest));
									ProtoBuf.ProtoReader.NoteObject(value, source);
								}
								source.AppendExtensionData((InvitedGuest)value);
							}
							else
							{
								if (value == null)
								{
									value = Activator.CreateInstance(typeof(InvitedGuest));
									ProtoBuf.ProtoReader.NoteObject(value, source);
								}
								// Field 5 is read as a boolean even though the writer only emits
								// true, so a stream from another writer that carries an explicit
								// false also sets the member.
								bool hasTalked = source.ReadBoolean();
								((InvitedGuest)value).hasTalked = hasTalked;
							}
						}
						else
						{
							if (value == null)
							{
								value = Activator.CreateInstance(typeof(InvitedGuest));
								ProtoBuf.ProtoReader.NoteObject(value, source);
							}
							int projectId = source.ReadInt32();
							((InvitedGuest)value).projectId = projectId;
						}
					}
					else
					{
						if (value == null)
						{
							value = Activator.CreateInstance(typeof(InvitedGuest));
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string text = source.ReadString();
						// A null string from the reader leaves the existing anchor untouched
						// instead of clearing it.
						if (text != null)
						{
							((InvitedGuest)value).anchor = text;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(InvitedGuest));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					int location = source.ReadInt32();
					((InvitedGuest)value).location = location;
				}
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(InvitedGuest));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					((InvitedGuest)value).entityName = text2;
				}
			}
		}
		// An empty message, with no fields at all, still yields a fresh InvitedGuest rather than
		// null, so callers always get an object back.
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(InvitedGuest));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (InvitedGuest)value;
	}

	/// <summary>
	/// Writes each entry of stringEntries as its own field-1 sub-message, followed by LangKey as
	/// field 2. A null list and an empty list produce the same bytes.
	/// </summary>
	private static void WriteLanguage(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(Language))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Language), value.GetType());
		}
		Language language = (Language)value;
		if (language.stringEntries != null)
		{
			List<LanguageEntry>.Enumerator enumerator = language.stringEntries.GetEnumerator();
			while (enumerator.MoveNext())
			{
				LanguageEntry current = enumerator.Current;
				// Every element repeats the field-1 header. StartSubItem and EndSubItem bracket
				// the nested write so the entry's length prefix covers exactly the bytes
				// WriteLanguageEntry emits, and each token must be ended before the next element
				// starts.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				WriteLanguageEntry(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		// LangKey is read through the member of that name and skipped when null or empty, like the
		// other string fields.
		string langKey = language.LangKey;
		if (langKey != null && langKey != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(langKey, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(language, dest);
	}

	/// <summary>
	/// Rebuilds a Language by collecting repeated field-1 entries and reading field 2 as LangKey.
	/// Other field numbers go to extension data.
	/// </summary>
	private static Language ReadLanguage(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(Language));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((Language)value);
				}
				else
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(Language));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						((Language)value).LangKey = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(Language));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				// When the object already has a list, decoded entries are appended to it, so
				// reading into a Language that already has entries adds to them rather than
				// replacing them.
				List<LanguageEntry> list = ((Language)value).stringEntries;
				if (list == null)
				{
					list = new List<LanguageEntry>();
				}
				// The current field number is remembered so the do-while keeps reading entries
				// while the next header repeats it. For three back-to-back field-1 entries, one
				// pass of the outer loop adds all three, and TryReadFieldHeader leaves a different
				// header for the outer loop to read.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<LanguageEntry> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes each element a fresh LanguageEntry instead of merging
					// into an existing one.
					LanguageEntry item = ReadLanguageEntry(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(Language));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (Language)value;
	}

	/// <summary>
	/// Writes a key and its localized text as fields 1 and 2, omitting either when null or empty,
	/// then appends any preserved unknown fields.
	/// </summary>
	private static void WriteLanguageEntry(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(LanguageEntry))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LanguageEntry), value.GetType());
		}
		LanguageEntry languageEntry = (LanguageEntry)value;
		string key = languageEntry.key;
		if (key != null && key != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(key, dest);
		}
		string locString = languageEntry.locString;
		if (locString != null && locString != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(locString, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(languageEntry, dest);
	}

	/// <summary>
	/// Mirrors WriteLanguageEntry: field 1 sets key, field 2 sets locString, and null strings from
	/// the reader leave the current values in place.
	/// </summary>
	private static LanguageEntry ReadLanguageEntry(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(LanguageEntry));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((LanguageEntry)value);
				}
				else
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(LanguageEntry));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					string text = source.ReadString();
					if (text != null)
					{
						((LanguageEntry)value).locString = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(LanguageEntry));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					((LanguageEntry)value).key = text2;
				}
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(LanguageEntry));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (LanguageEntry)value;
	}

	/// <summary>
	/// Emits each Customization in the list as a field-1 sub-message, delegating the element's own
	/// fields to WriteCustomization. A null list writes nothing but extension data.
	/// </summary>
	private static void WriteListCustomizations(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(ListCustomizations))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ListCustomizations), value.GetType());
		}
		ListCustomizations listCustomizations = (ListCustomizations)value;
		if (listCustomizations.customizations != null)
		{
			List<Customization>.Enumerator enumerator = listCustomizations.customizations.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Customization current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				WriteCustomization(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(listCustomizations, dest);
	}

	/// <summary>
	/// Collects consecutive field-1 sub-messages through ReadCustomization, using the same
	/// repeated-field loop as ReadLanguage, and sends every other field number to extension data.
	/// </summary>
	private static ListCustomizations ReadListCustomizations(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(ListCustomizations));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData((ListCustomizations)value);
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(ListCustomizations));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				List<Customization> list = ((ListCustomizations)value).customizations;
				if (list == null)
				{
					list = new List<Customization>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<Customization> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					Customization item = ReadCustomization(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(ListCustomizations));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (ListCustomizations)value;
	}

	/// <summary>
	/// Nests one level deeper than ListCustomizations. Each inner list becomes its own field-1
	/// sub-message holding its own field-1 customization entries, so [[a, b], [c]] is written as
	/// two outer sub-items containing two and one entries.
	/// </summary>
	private static void WriteListListCustomizations(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(ListListCustomizations))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ListListCustomizations), value.GetType());
		}
		ListListCustomizations listListCustomizations = (ListListCustomizations)value;
		if (listListCustomizations.customizationsLists != null)
		{
			List<ListCustomizations>.Enumerator enumerator = listListCustomizations.customizationsLists.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ListCustomizations current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				// WriteListCustomizations runs inside the outer sub-item, so it also appends each
				// inner list's own extension data within that sub-item's length.
				WriteListCustomizations(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(listListCustomizations, dest);
	}

	/// <summary>
	/// Each field-1 sub-message is decoded by ReadListCustomizations into a new inner list object,
	/// so the nesting of the written data is kept when it is read back.
	/// </summary>
	private static ListListCustomizations ReadListListCustomizations(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(ListListCustomizations));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData((ListListCustomizations)value);
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(ListListCustomizations));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				List<ListCustomizations> list = ((ListListCustomizations)value).customizationsLists;
				if (list == null)
				{
					list = new List<ListCustomizations>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<ListCustomizations> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ListCustomizations item = ReadListCustomizations(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(ListListCustomizations));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (ListListCustomizations)value;
	}

	/// <summary>
	/// Writes npcList with the same wire layout as WriteListListCustomizations, a repeated field 1
	/// of ListCustomizations sub-messages, so bytes written by one of these two types read back
	/// correctly as the other.
	/// </summary>
	private static void WriteNPCCustomizationsList(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(NPCCustomizationsList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NPCCustomizationsList), value.GetType());
		}
		NPCCustomizationsList nPCCustomizationsList = (NPCCustomizationsList)value;
		if (nPCCustomizationsList.npcList != null)
		{
			List<ListCustomizations>.Enumerator enumerator = nPCCustomizationsList.npcList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ListCustomizations current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				WriteListCustomizations(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(nPCCustomizationsList, dest);
	}

	/// <summary>
	/// Reads repeated field-1 ListCustomizations entries into npcList. The loop and the handling of
	/// extension data match ReadListListCustomizations.
	/// </summary>
	private static NPCCustomizationsList ReadNPCCustomizationsList(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCCustomizationsList));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData((NPCCustomizationsList)value);
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCCustomizationsList));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				List<ListCustomizations> list = ((NPCCustomizationsList)value).npcList;
				if (list == null)
				{
					list = new List<ListCustomizations>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<ListCustomizations> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					ListCustomizations item = ReadListCustomizations(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(NPCCustomizationsList));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (NPCCustomizationsList)value;
	}

	/// <summary>
	/// Writes eleven NPC fields numbered 1 to 11, skipping each one that is at its default, then
	/// appends preserved unknown fields.
	/// </summary>
	private static void WriteNPCDefinition(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(NPCDefinition))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NPCDefinition), value.GetType());
		}
		NPCDefinition nPCDefinition = (NPCDefinition)value;
		string firstName = nPCDefinition.firstName;
		if (firstName != null && firstName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(firstName, dest);
		}
		string lastName = nPCDefinition.lastName;
		if (lastName != null && lastName != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(lastName, dest);
		}
		// isMale is emitted only when true, so a false value and an absent field3 read back the
		// same way.
		if (nPCDefinition.isMale)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(true, dest);
		}
		int profession = nPCDefinition.profession;
		if (profession != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(profession, dest);
		}
		// fame is written as a 4-byte Fixed32 float. The comparison treats negative zero as equal
		// to 0f, so it is skipped too, while NaN compares unequal and is written.
		float fame = nPCDefinition.fame;
		if (fame != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(fame, dest);
		}
		int coupleValue = nPCDefinition.coupleValue;
		if (coupleValue != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(coupleValue, dest);
		}
		// partner, like the other int fields here, is omitted at 0, so a reader cannot tell a
		// stored 0 from a missing field; both leave the member at its current value.
		int partner = nPCDefinition.partner;
		if (partner != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(partner, dest);
		}
		int style = nPCDefinition.style;
		if (style != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(style, dest);
		}
		int index = nPCDefinition.index;
		if (index != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(index, dest);
		}
		// The two modification flags, fields 10 and 11, follow the same only-when-true rule as
		// isMale.
		if (nPCDefinition.modifiedDefinition)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(true, dest);
		}
		if (nPCDefinition.modifiedClothes)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean(true, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(nPCDefinition, dest);
	}

	/// <summary>
	/// Decodes NPCDefinition fields 1 to 11 through nested field-number checks, creating the object
	/// lazily, and keeps unknown numbers as extension data.
	/// </summary>
	private static NPCDefinition ReadNPCDefinition(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (fieldNumber != 6)
								{
									if (fieldNumber != 7)
									{
										if (fieldNumber != 8)
										{
											if (fieldNumber != 9)
											{
												if (fieldNumber != 10)
												{
													// Any number above 11, or any unlisted number, lands
													// here, including fields a newer writer might add,
													// and is kept for re-writing.
													if (fieldNumber != 11)
													{
														if (value == null)
														{
															value = Activator.CreateInstance(typeof(NPCDefinition));
															ProtoBuf.ProtoReader.NoteObject(value, source);
														}
														source.AppendExtensionData((NPCDefinition)value);
													}
													else
													{
														if (value == null)
														{
															value = Activator.CreateInstance(typeof(NPCDefinition));
															ProtoBuf.ProtoReader.NoteObject(value, source);
														}
														bool modifiedClothes = source.ReadBoolean();
														((NPCDefinition)value).modifiedClothes = modifiedClothes;
													}
												}
												else
												{
													if (value == null)
													{
														value = Activator.CreateInstance(typeof(NPCDefinition));
														ProtoBuf.ProtoReader.NoteObject(value, source);
													}
													bool modifiedDefinition = source.ReadBoolean();
													((NPCDefinition)value).modifiedDefinition = modifiedDefinition;
												}
											}
											else
											{
												if (value == null)
												{
													value = Activator.CreateInstance(typeof(NPCDefinition));
													ProtoBuf.ProtoReader.NoteObject(value, source);
												}
												int index = source.ReadInt32();
												((NPCDefinition)value).index = index;
											}
										}
										else
										{
											if (value == null)
											{
												value = Activator.CreateInstance(typeof(NPCDefinition));
												ProtoBuf.ProtoReader.NoteObject(value, source);
											}
											int style = source.ReadInt32();
											((NPCDefinition)value).style = style;
										}
									}
									else
									{
										if (value == null)
										{
											value = Activator.CreateInstance(typeof(NPCDefinition));
											ProtoBuf.ProtoReader.NoteObject(value, source);
										}
										int partner = source.ReadInt32();
										((NPCDefinition)value).partner = partner;
									}
								}
								else
								{
									if (value == null)
									{
										value = Activator.CreateInstance(typeof(NPCDefinition));
										ProtoBuf.ProtoReader.NoteObject(value, source);
									}
									int coupleValue = source.ReadInt32();
									((NPCDefinition)value).coupleValue = coupleValue;
								}
							}
							else
							{
								if (value == null)
								{
									value = Activator.CreateInstance(typeof(NPCDefinition));
									ProtoBuf.ProtoReader.NoteObject(value, source);
								}
								// Field 5 is read with ReadSingle to match the Fixed32 float the
								// writer emits. The other numeric members use ReadInt32 to match
								// their varint encoding.
								float fame = source.ReadSingle();
								((NPCDefinition)value).fame = fame;
							}
						}
						else
						{
							if (value == null)
							{
								value = Activator.CreateInstance(typeof(NPCDefinition));
								ProtoBuf.ProtoReader.NoteObject(value, source);
							}
							int profession = source.ReadInt32();
							((NPCDefinition)value).profession = profession;
						}
					}
					else
					{
						if (value == null)
						{
							value = Activator.CreateInstance(typeof(NPCDefinition));
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						bool isMale = source.ReadBoolean();
						((NPCDefinition)value).isMale = isMale;
					}
				}
				else
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(NPCDefinition));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					string text = source.ReadString();
					// Null strings are ignored so an existing lastName survives.
					if (text != null)
					{
						((NPCDefinition)value).lastName = text;
					}
				}
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCDefinition));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					((NPCDefinition)value).firstName = text2;
				}
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(NPCDefinition));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (NPCDefinition)value;
	}

	/// <summary>
	/// Writes every NPCDefinition in npcList as a field-1 sub-message through WriteNPCDefinition,
	/// keeping list order on the wire.
	/// </summary>
	private static void WriteNPCDefinitionList(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(NPCDefinitionList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NPCDefinitionList), value.GetType());
		}
		NPCDefinitionList nPCDefinitionList = (NPCDefinitionList)value;
		if (nPCDefinitionList.npcList != null)
		{
			List<NPCDefinition>.Enumerator enumerator = nPCDefinitionList.npcList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				NPCDefinition current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				WriteNPCDefinition(current, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(nPCDefinitionList, dest);
	}

	/// <summary>
	/// Appends each field-1 NPCDefinition, decoded with a null target, to npcList in stream order,
	/// so definitions come back in the order they were written.
	/// </summary>
	private static NPCDefinitionList ReadNPCDefinitionList(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCDefinitionList));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData((NPCDefinitionList)value);
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCDefinitionList));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				List<NPCDefinition> list = ((NPCDefinitionList)value).npcList;
				if (list == null)
				{
					list = new List<NPCDefinition>();
				}
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<NPCDefinition> list2 = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					NPCDefinition item = ReadNPCDefinition(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(NPCDefinitionList));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (NPCDefinitionList)value;
	}

	/// <summary>
	/// Writes personality as a string in field 1 and the two float values as Fixed32 fields 2 and
	/// 3, skipping null or empty text and zero floats.
	/// </summary>
	private static void WriteNPCDetails(object value, ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(NPCDetails))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NPCDetails), value.GetType());
		}
		NPCDetails nPCDetails = (NPCDetails)value;
		string personality = nPCDetails.personality;
		if (personality != null && personality != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(personality, dest);
		}
		float fameLeech = nPCDetails.fameLeech;
		if (fameLeech != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(fameLeech, dest);
		}
		float fameBucket = nPCDetails.fameBucket;
		if (fameBucket != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
			ProtoBuf.ProtoWriter.WriteSingle(fameBucket, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(nPCDetails, dest);
	}

	/// <summary>
	/// Reads personality, fameLeech and fameBucket back by field number. A missing float field
	/// leaves the member at its existing value rather than setting it to zero.
	/// </summary>
	private static NPCDetails ReadNPCDetails(object value, ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (value == null)
						{
							value = Activator.CreateInstance(typeof(NPCDetails));
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((NPCDetails)value);
					}
					else
					{
						if (value == null)
						{
							value = Activator.CreateInstance(typeof(NPCDetails));
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// fameBucket is field 3 and fameLeech is field 2. Swapping these numbers
						// in either method alone would load each saved value into the other
						// member.
						float fameBucket = source.ReadSingle();
						((NPCDetails)value).fameBucket = fameBucket;
					}
				}
				else
				{
					if (value == null)
					{
						value = Activator.CreateInstance(typeof(NPCDetails));
						ProtoBuf.ProtoReader.NoteObject(value, source);
					}
					float fameLeech = source.ReadSingle();
					((NPCDetails)value).fameLeech = fameLeech;
				}
			}
			else
			{
				if (value == null)
				{
					value = Activator.CreateInstance(typeof(NPCDetails));
					ProtoBuf.ProtoReader.NoteObject(value, source);
				}
				string text = source.ReadString();
				if (text != null)
				{
					((NPCDetails)value).personality = text;
				}
			}
		}
		if (value == null)
		{
			value = Activator.CreateInstance(typeof(NPCDetails));
			ProtoBuf.ProtoReader.NoteObject(value, source);
		}
		return (NPCDetails)value;
	}
}

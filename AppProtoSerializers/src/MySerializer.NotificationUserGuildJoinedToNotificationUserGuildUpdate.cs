/*
 * Converts guild notification objects to and from the protobuf wire format, one field header at a
 * time. Each Read method loops over headers and merges fields into the instance passed in, or into
 * one it creates on the first field. It keeps unknown field numbers as extension data. Each Write
 * method accepts only the exact type and skips null, empty or zero scalars. It gives every list
 * element its own header and finishes with the extension data. Enums pass through explicit
 * switches of fixed wire numbers in both directions, and unmatched numbers throw.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    using global::System;

    #pragma warning disable CS0169, CS0649, CS8597

	public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
	{
        // Serializer for: AppProtos.NotificationUserGuildJoined
		private static global::AppProtos.NotificationUserGuildJoined ReadNotificationUserGuildJoined(global::AppProtos.NotificationUserGuildJoined? value, global::ProtoBuf.ProtoReader source)
		{
			// Holds the last decoded SourceType and starts at the enum's default; each field 5
			// overwrites it and copies it to value.source, so when field 5 repeats, the last
			// occurrence wins.
			global::AppProtos.SourceType val1 = default(global::AppProtos.SourceType);
			int field;
			// ReadFieldHeader gives the next field number, and zero or below ends the message. The
			// switch accepts fields in any order, and a scalar field that appears twice overwrites
			// its earlier value.
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						// The object is created on the first field rather than up front, so an
						// instance passed by the caller is filled in and not replaced. NoteObject
						// registers the new object with the reader as soon as it exists, before
						// any of its fields are stored.
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val2 = source.ReadString();
						// When ReadString yields null, the assignment is skipped and the id
						// already on a merged instance stays as it was.
						if (val2 is not null)
						{
							value.id = val2;
						}
						break;
					case 2:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val3 = source.ReadString();
						if (val3 is not null)
						{
							value.senderId = val3;
						}
						break;
					case 3:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field 3 is unpacked, so every string carries its own header. After the
						// first read, TryReadFieldHeader(num2) consumes the next header only if it
						// is field 3 again. Three ids in a row are therefore read by this one
						// case, and the first different field goes back to the outer loop.
						System.Collections.Generic.List<string> val4 = value.receiverIds;
						if (val4 is null)
						{
							val4 = new System.Collections.Generic.List<string>();
						}
						int num2;
						// The field number is captured before the do-while because
						// TryReadFieldHeader needs the number to match, and the reader's current
						// field number changes as headers are consumed.
						num2 = source.FieldNumber;
						do
						{
							val4.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num2));
						break;
					case 4:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val5 = source.ReadString();
						if (val5 is not null)
						{
							value.message = val5;
						}
						break;
					case 5:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Only wire numbers 1 and 2 have cases; 0 or any other number goes to
						// ThrowEnumException, so a stream must carry one of the two listed values
						// for field 5.
						int num3 = source.ReadInt32();
						switch (num3)
						{
							case 1:
								val1 = global::AppProtos.SourceType.ORIGINAL;
								break;
							case 2:
								val1 = global::AppProtos.SourceType.FOLLOWUP;
								break;
							default:
								source.ThrowEnumException(typeof(global::AppProtos.SourceType), num3);
								break;
						}
						// Stored after the switch, so when the enum number is rejected, the throw
						// happens before value.source changes.
						value.source = val1;
						break;
					case 6:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val6 = source.ReadString();
						if (val6 is not null)
						{
							value.senderName = val6;
						}
						break;
					case 7:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// The varint is stored as is. Because the writers omit zero, a dateCreated
						// of 0 and an absent field 7 leave the object in the same state.
						long val7 = source.ReadInt64();
						value.dateCreated = val7;
						break;
					case 8:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long val8 = source.ReadInt64();
						value.timeToLive = val8;
						break;
					case 9:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val9 = source.ReadString();
						if (val9 is not null)
						{
							value.title = val9;
						}
						break;
					case 10:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val10 = source.ReadString();
						if (val10 is not null)
						{
							value.guildName = val10;
						}
						break;
					case 11:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field 11 uses the same unpacked loop as receiverIds, with num4 holding
						// 11 so that consecutive parameter entries are read in one pass.
						System.Collections.Generic.List<string> val11 = value.parameters;
						if (val11 is null)
						{
							val11 = new System.Collections.Generic.List<string>();
						}
						int num4;
						num4 = source.FieldNumber;
						do
						{
							val11.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num4));
						break;
					// Any unlisted field number is kept on value as extension data instead of
					// being dropped, so a writer that ends with ProtoWriter.AppendExtensionData
					// can emit it again.
					default:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildJoined();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData(value);
						break;
				}
			}
			// Reached when the message had no fields and the caller passed null. An empty message
			// still returns a registered, default-constructed object rather than null.
			if (value is null)
			{
				value = new global::AppProtos.NotificationUserGuildJoined();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Writes fields 1 to 11 in ascending order and then any extension data. obj must be
		/// non-null, since GetType is called on it before anything else.
		/// </summary>
		private static void WriteNotificationUserGuildLeft(global::AppProtos.NotificationUserGuildLeft? obj, global::ProtoBuf.ProtoWriter dest)
		{
		    // Only the exact NotificationUserGuildLeft type is accepted; a derived instance throws
		    // through ThrowUnexpectedSubtype rather than being written as its base type.
		    if (!ReferenceEquals(obj.GetType(), typeof(global::AppProtos.NotificationUserGuildLeft))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationUserGuildLeft), obj.GetType());
			var val1 = obj.id;
			// Null and empty strings both produce no bytes, so a reader cannot tell them apart. It
			// leaves id as the new or merged object already had it.
			if (val1 is not null)
			{
				if (!(val1 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
				}
			}
			var val2 = obj.senderId;
			if (val2 is not null)
			{
				if (!(val2 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
				}
			}
			// Each element gets its own field-3 header, so a list of three ids writes three
			// header-and-string pairs. An empty list writes nothing, the same as a null one.
			System.Collections.Generic.List<string> val3 = obj.receiverIds;
			if (val3 is not null)
			{
				System.Collections.Generic.List<string>.Enumerator enumerator;
				enumerator = val3.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string element;
						element = enumerator.Current;
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
							global::ProtoBuf.ProtoWriter.WriteString(element, dest);
						}
					}
				}
				finally
				{
					// Disposing in finally matches what a foreach does. List<T>.Enumerator throws
					// from MoveNext if the list is changed while it is being written.
					enumerator.Dispose();
				}
			}
			var val4 = obj.message;
			if (val4 is not null)
			{
				if (!(val4 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
				}
			}
			var val5 = obj.source;
			// ORIGINAL is treated as the default and never written, so a reader that finds no field 5
			// leaves source as the newly constructed object sets it. Any other value costs one
			// header plus one varint.
			if (val5 != global::AppProtos.SourceType.ORIGINAL)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::AppProtos.SourceType val6;
				val6 = val5;
				// Enum members map to fixed wire numbers here (ORIGINAL 1, FOLLOWUP 2), not to their CLR
				// values. Renumbering the enum in C# does not change the wire format, but adding a
				// member needs a new case or writing it throws.
				switch (val6)
				{
					case AppProtos.SourceType.ORIGINAL:
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
						break;
					case AppProtos.SourceType.FOLLOWUP:
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val6);
						break;
				}
			}
			var val7 = obj.senderName;
			if (val7 is not null)
			{
				if (!(val7 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
				}
			}
			var val8 = obj.dateCreated;
			// Zero is skipped. Any other value, negatives included, is written as a plain varint,
			// so 300 takes 2 bytes while -1 takes 10.
			if (val8 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val8, dest);
			}
			// Follows the same zero-skip rule as dateCreated, so a timeToLive of 0 does not appear
			// on the wire.
			var val9 = obj.timeToLive;
			if (val9 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val9, dest);
			}
			var val10 = obj.title;
			if (val10 is not null)
			{
				if (!(val10 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val10, dest);
				}
			}
			// In this message, field 10 is the single guildName string, and the repeated
			// parameters follow as field 11.
			var val11 = obj.guildName;
			if (val11 is not null)
			{
				if (!(val11 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val11, dest);
				}
			}
			// Each parameter is written under field 11 with its own header, in list order, which
			// is also the order the reader appends them in.
			var val12 = obj.parameters;
			if (val12 is not null)
			{
				System.Collections.Generic.List<string>.Enumerator enumerator;
				enumerator = val12.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string element;
						element = enumerator.Current;
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
							global::ProtoBuf.ProtoWriter.WriteString(element, dest);
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			// Unknown fields that a reader's default case stored on obj are written after the
			// known ones, so they survive a read-then-write pass.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Mirrors WriteNotificationUserGuildLeft field for field, 1 to 11, and applies the same
		/// lazy creation, merge and extension-data rules as ReadNotificationUserGuildJoined.
		/// </summary>
		private static global::AppProtos.NotificationUserGuildLeft ReadNotificationUserGuildLeft(global::AppProtos.NotificationUserGuildLeft? value, global::ProtoBuf.ProtoReader source)
		{
			// Holds the decoded SourceType across loop iterations, starting at the enum default
			// until a field 5 arrives.
			global::AppProtos.SourceType val1 = default(global::AppProtos.SourceType);
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val2 = source.ReadString();
						if (val2 is not null)
						{
							value.id = val2;
						}
						break;
					case 2:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val3 = source.ReadString();
						if (val3 is not null)
						{
							value.senderId = val3;
						}
						break;
					case 3:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Like the other unpacked lists: the do-while reads consecutive field-3
						// strings until TryReadFieldHeader meets a different field number.
						System.Collections.Generic.List<string> val4 = value.receiverIds;
						if (val4 is null)
						{
							val4 = new System.Collections.Generic.List<string>();
						}
						int num2;
						num2 = source.FieldNumber;
						do
						{
							val4.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num2));
						break;
					case 4:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val5 = source.ReadString();
						if (val5 is not null)
						{
							value.message = val5;
						}
						break;
					case 5:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// A field 5 of 2 gives FOLLOWUP and 1 gives ORIGINAL, which the writer
						// skips but the reader still accepts. A 0 or 3 throws.
						int num3 = source.ReadInt32();
						switch (num3)
						{
							case 1:
								val1 = global::AppProtos.SourceType.ORIGINAL;
								break;
							case 2:
								val1 = global::AppProtos.SourceType.FOLLOWUP;
								break;
							default:
								source.ThrowEnumException(typeof(global::AppProtos.SourceType), num3);
								break;
						}
						value.source = val1;
						break;
					case 6:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val6 = source.ReadString();
						if (val6 is not null)
						{
							value.senderName = val6;
						}
						break;
					case 7:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long val7 = source.ReadInt64();
						value.dateCreated = val7;
						break;
					case 8:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long val8 = source.ReadInt64();
						value.timeToLive = val8;
						break;
					case 9:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val9 = source.ReadString();
						if (val9 is not null)
						{
							value.title = val9;
						}
						break;
					case 10:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val10 = source.ReadString();
						if (val10 is not null)
						{
							value.guildName = val10;
						}
						break;
					case 11:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						System.Collections.Generic.List<string> val11 = value.parameters;
						if (val11 is null)
						{
							val11 = new System.Collections.Generic.List<string>();
						}
						int num4;
						// Captures 11 so that TryReadFieldHeader keeps consuming only further
						// parameter entries.
						num4 = source.FieldNumber;
						do
						{
							val11.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num4));
						break;
					default:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildLeft();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Unknown field numbers are stored as extension data on value, which
						// WriteNotificationUserGuildLeft emits again at its end.
						source.AppendExtensionData(value);
						break;
				}
			}
			// Covers a message with no fields when no instance was passed in; the caller still
			// receives a registered default object.
			if (value is null)
			{
				value = new global::AppProtos.NotificationUserGuildLeft();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Fields 1 to 10 match the Left layout. Field 11 here is the status enum and field 12 the
		/// rewards string, and there is no parameters list.
		/// </summary>
		private static void WriteNotificationUserGuildProject(global::AppProtos.NotificationUserGuildProject? obj, global::ProtoBuf.ProtoWriter dest)
		{
		    // Rejects anything but the exact NotificationUserGuildProject type, and calls GetType
		    // first, so obj must not be null.
		    if (!ReferenceEquals(obj.GetType(), typeof(global::AppProtos.NotificationUserGuildProject))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationUserGuildProject), obj.GetType());
			var val1 = obj.id;
			if (val1 is not null)
			{
				if (!(val1 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
				}
			}
			var val2 = obj.senderId;
			if (val2 is not null)
			{
				if (!(val2 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
				}
			}
			// Every receiver id is written under field 3 with its own header. A null or empty list
			// adds no bytes.
			System.Collections.Generic.List<string> val3 = obj.receiverIds;
			if (val3 is not null)
			{
				System.Collections.Generic.List<string>.Enumerator enumerator;
				enumerator = val3.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string element;
						element = enumerator.Current;
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
							global::ProtoBuf.ProtoWriter.WriteString(element, dest);
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			var val4 = obj.message;
			if (val4 is not null)
			{
				if (!(val4 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
				}
			}
			var val5 = obj.source;
			if (val5 != global::AppProtos.SourceType.ORIGINAL)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::AppProtos.SourceType val6;
				val6 = val5;
				switch (val6)
				{
					case AppProtos.SourceType.ORIGINAL:
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
						break;
					case AppProtos.SourceType.FOLLOWUP:
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val6);
						break;
				}
			}
			var val7 = obj.senderName;
			if (val7 is not null)
			{
				if (!(val7 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
				}
			}
			// dateCreated and timeToLive are skipped at 0 and otherwise written as unsigned-style
			// varints of their two's-complement value.
			var val8 = obj.dateCreated;
			if (val8 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val8, dest);
			}
			var val9 = obj.timeToLive;
			if (val9 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val9, dest);
			}
			var val10 = obj.title;
			if (val10 is not null)
			{
				if (!(val10 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val10, dest);
				}
			}
			var val11 = obj.guildName;
			if (val11 is not null)
			{
				if (!(val11 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val11, dest);
				}
			}
			var val12 = obj.status;
			// PS_NONE is the status left out of the output. Unlike SourceType, its wire number is
			// 0, so an absent field 11 and an explicit 0 both decode to PS_NONE.
			if (val12 != global::AppProtos.ProjectStatus.PS_NONE)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
				global::AppProtos.ProjectStatus val13;
				val13 = val12;
				// ProjectStatus wire numbers are fixed as PS_NONE 0, PS_START 1, PS_COMPLETED 2, PS_EXPIRED
				// 3. A new status needs a case here and in ReadNotificationUserGuildProject, or
				// writing it throws.
				switch (val13)
				{
					case AppProtos.ProjectStatus.PS_NONE:
						global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
						break;
					case AppProtos.ProjectStatus.PS_START:
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
						break;
					case AppProtos.ProjectStatus.PS_COMPLETED:
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						break;
					case AppProtos.ProjectStatus.PS_EXPIRED:
						global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val13);
						break;
				}
			}
			// rewards is a single string at field 12, skipped when null or empty like the other
			// strings, which leaves the reader's object unchanged for that field.
			var val14 = obj.rewards;
			if (val14 is not null)
			{
				if (!(val14 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val14, dest);
				}
			}
			// Extension data goes last, after field 12, carrying any unknown fields that
			// ReadNotificationUserGuildProject kept.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
		/// <summary>
		/// Reads the Project layout: the same fields 1 to 10 as Left, then status at 11 and rewards
		/// at 12, with lazy creation and merging as in the other readers.
		/// </summary>
		private static global::AppProtos.NotificationUserGuildProject ReadNotificationUserGuildProject(global::AppProtos.NotificationUserGuildProject? value, global::ProtoBuf.ProtoReader source)
		{
			global::AppProtos.SourceType val1 = default(global::AppProtos.SourceType);
			// val2 starts at default(ProjectStatus) and reaches value.status only when a field 11
			// is present; without one, status stays as the constructor or the merged instance set
			// it.
			global::AppProtos.ProjectStatus val2 = default(global::AppProtos.ProjectStatus);
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val3 = source.ReadString();
						if (val3 is not null)
						{
							value.id = val3;
						}
						break;
					case 2:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val4 = source.ReadString();
						if (val4 is not null)
						{
							value.senderId = val4;
						}
						break;
					case 3:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field 3 entries are consumed in a run by TryReadFieldHeader, as in the
						// other readers.
						System.Collections.Generic.List<string> val5 = value.receiverIds;
						if (val5 is null)
						{
							val5 = new System.Collections.Generic.List<string>();
						}
						int num2;
						num2 = source.FieldNumber;
						do
						{
							val5.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num2));
						break;
					case 4:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val6 = source.ReadString();
						if (val6 is not null)
						{
							value.message = val6;
						}
						break;
					case 5:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Source decoding is the same as in the other readers: 1 gives ORIGINAL, 2
						// gives FOLLOWUP, anything else throws.
						int num3 = source.ReadInt32();
						switch (num3)
						{
							case 1:
								val1 = global::AppProtos.SourceType.ORIGINAL;
								break;
							case 2:
								val1 = global::AppProtos.SourceType.FOLLOWUP;
								break;
							default:
								source.ThrowEnumException(typeof(global::AppProtos.SourceType), num3);
								break;
						}
						value.source = val1;
						break;
					case 6:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val7 = source.ReadString();
						if (val7 is not null)
						{
							value.senderName = val7;
						}
						break;
					case 7:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long val8 = source.ReadInt64();
						value.dateCreated = val8;
						break;
					case 8:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						long val9 = source.ReadInt64();
						value.timeToLive = val9;
						break;
					case 9:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val10 = source.ReadString();
						if (val10 is not null)
						{
							value.title = val10;
						}
						break;
					case 10:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val11 = source.ReadString();
						if (val11 is not null)
						{
							value.guildName = val11;
						}
						break;
					case 11:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Unlike SourceType, ProjectStatus accepts wire 0 as PS_NONE, so an
						// explicit 0 from another encoder decodes. Numbers 4 and above throw.
						int num4 = source.ReadInt32();
						switch (num4)
						{
							case 0:
								val2 = global::AppProtos.ProjectStatus.PS_NONE;
								break;
							case 1:
								val2 = global::AppProtos.ProjectStatus.PS_START;
								break;
							case 2:
								val2 = global::AppProtos.ProjectStatus.PS_COMPLETED;
								break;
							case 3:
								val2 = global::AppProtos.ProjectStatus.PS_EXPIRED;
								break;
							default:
								source.ThrowEnumException(typeof(global::AppProtos.ProjectStatus), num4);
								break;
						}
						// Assigned after the switch, so a rejected status number throws before
						// value.status changes.
						value.status = val2;
						break;
					case 12:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string val12 = source.ReadString();
						if (val12 is not null)
						{
							value.rewards = val12;
						}
						break;
					default:
						if (value is null)
						{
							value = new global::AppProtos.NotificationUserGuildProject();
							ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Fields beyond 12 are kept as extension data and written again by
						// WriteNotificationUserGuildProject after rewards.
						source.AppendExtensionData(value);
						break;
				}
			}
			// An empty Project message with no instance passed in still yields a registered
			// default object.
			if (value is null)
			{
				value = new global::AppProtos.NotificationUserGuildProject();
				ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}
		/// <summary>
		/// Fields 1 to 9 follow the same layout as the other notifications. Field 10 here is the
		/// repeated parameters list, and there is no guildName, so from field 10 on this layout
		/// differs from the Left and Project messages.
		/// </summary>
		private static void WriteNotificationUserGuildUpdate(global::AppProtos.NotificationUserGuildUpdate? obj, global::ProtoBuf.ProtoWriter dest)
		{
		    // Exact-type check as in the other writers; a subclass throws, and a null obj fails at
		    // the GetType call.
		    if (!ReferenceEquals(obj.GetType(), typeof(global::AppProtos.NotificationUserGuildUpdate))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NotificationUserGuildUpdate), obj.GetType());
			var val1 = obj.id;
			if (val1 is not null)
			{
				if (!(val1 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
				}
			}
			var val2 = obj.senderId;
			if (val2 is not null)
			{
				if (!(val2 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
				}
			}
			// Each receiver id is written unpacked under field 3, and an empty list adds no bytes.
			System.Collections.Generic.List<string> val3 = obj.receiverIds;
			if (val3 is not null)
			{
				System.Collections.Generic.List<string>.Enumerator enumerator;
				enumerator = val3.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string element;
						element = enumerator.Current;
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
							global::ProtoBuf.ProtoWriter.WriteString(element, dest);
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			var val4 = obj.message;
			if (val4 is not null)
			{
				if (!(val4 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val4, dest);
				}
			}
			// ORIGINAL is omitted as in the other writers; FOLLOWUP writes field 5 with wire
			// number 2.
			var val5 = obj.source;
			if (val5 != global::AppProtos.SourceType.ORIGINAL)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
				global::AppProtos.SourceType val6;
				val6 = val5;
				switch (val6)
				{
					case AppProtos.SourceType.ORIGINAL:
						global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
						break;
					case AppProtos.SourceType.FOLLOWUP:
						global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val6);
						break;
				}
			}
			var val7 = obj.senderName;
			if (val7 is not null)
			{
				if (!(val7 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val7, dest);
				}
			}
			// Both timestamps follow the zero-skip rule, so for example a timeToLive of 60 costs
			// one header byte plus one varint byte.
			var val8 = obj.dateCreated;
			if (val8 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val8, dest);
			}
			var val9 = obj.timeToLive;
			if (val9 != 0L)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64(val9, dest);
			}
			var val10 = obj.title;
			if (val10 is not null)
			{
				if (!(val10 == ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val10, dest);
				}
			}
			// Each parameter goes out under field 10 with its own header; for example, two
			// parameters produce two field-10 entries in list order.
			var val11 = obj.parameters;
			if (val11 is not null)
			{
				System.Collections.Generic.List<string>.Enumerator enumerator;
				enumerator = val11.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						string element;
						element = enumerator.Current;
						{
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
							global::ProtoBuf.ProtoWriter.WriteString(element, dest);
						}
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			// Appends any unknown fields held on obj after the parameters, as the other writers
			// do.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
		}
    }

    #pragma warning restore CS0169, CS0649, CS8597

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

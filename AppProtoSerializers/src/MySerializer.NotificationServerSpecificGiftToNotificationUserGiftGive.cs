/*
 * Converts four notification message types to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as part of the MySerializer type model. Each Read
 * method loops over field headers and picks a branch by field number through nested checks. It
 * creates the target object the first time it is needed and registers it with NoteObject, and it
 * sends field numbers it does not recognise to extension data. Each Write method rejects subtypes,
 * then emits known fields in ascending number order, skipping values equal to their defaults, and
 * appends stored extension data last so unknown fields survive a read-then-write round trip. Field
 * numbers differ between the types, so a reader and writer for the same shape must use the same
 * numbering.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : TypeModel {

	/// <summary>
	/// Reads field 1 id, 2 senderId, 3 receiverIds (repeated), 4 message, 5 source, 6 senderName, 7
	/// dateCreated, 8 timeToLive, 9 giftIds (repeated), 10 title, 11 parameters (repeated), which
	/// is the same numbering WriteNotificationUserGiftGive emits. obj may be null on entry, in
	/// which case an instance is created on demand.
	/// </summary>
	private static AppProtos.NotificationServerSpecificGift ReadNotificationServerSpecificGift(AppProtos.NotificationServerSpecificGift obj, ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop; each pass
		// handles one field, or one run of a repeated field.
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
							if (num != 6) {
								if (num != 7) {
								if (num != 8) {
									if (num != 9) {
									if (num != 10) {
										if (num != 11) {
											// Any field number not matched above lands here and is
											// stored as extension data, which needs a live object,
											// so one is created first if none exists yet.
											if (obj == null) {
												AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
												// The new instance is registered with the reader
												// right after construction and before any field is
												// stored in it.
												ProtoReader.NoteObject(_obj, reader);
												obj = _obj;
											}
											reader.AppendExtensionData(obj);
										} else {
											if (obj == null) {
												AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
												ProtoReader.NoteObject(_obj, reader);
												obj = _obj;
											}
											List<string> list = obj.parameters;
											if (list == null) {
												list = new List<string>();
											}
											// Repeated strings are not packed, so each element
											// carries its own header. atField keeps the current
											// number, and TryReadFieldHeader consumes the next
											// header only if it repeats that number. For example,
											// three consecutive field-11 entries are read in this
											// one do/while, while a different following header is
											// left for the outer loop.
											int atField = reader.FieldNumber;
											do {
												list.Add(reader.ReadString());
											} while (reader.TryReadFieldHeader(atField));
										}
									} else {
										if (obj == null) {
											AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
											ProtoReader.NoteObject(_obj, reader);
											obj = _obj;
										}
										// The string is assigned only when non-null, so a null
										// result never overwrites a value already present in obj.
										string value007 = reader.ReadString();
										if (value007 != null) {
											obj.title = value007;
										}
									}
								} else {
									if (obj == null) {
										AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									List<string> value008 = obj.giftIds;
									if (value008 == null) {
										value008 = new List<string>();
									}
									// Same run-reading pattern as for field 11, here for
									// consecutive field-9 entries.
									int atField = reader.FieldNumber;
									do {
										value008.Add(reader.ReadString());
									} while (reader.TryReadFieldHeader(atField));
								}
								} else {
									if (obj == null) {
										AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									// Read as a plain varint int64, the counterpart of WriteInt64
									// with WireType.Variant on the writing side.
									long value009 = reader.ReadInt64();
									obj.timeToLive = value009;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									long value010 = reader.ReadInt64();
									obj.dateCreated = value010;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									string value011 = reader.ReadString();
									if (value011 != null) {
										obj.senderName = value011;
								}
							}
						} else {
							if (obj == null) {
								AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
								ProtoReader.NoteObject(_obj, reader);
								obj = _obj;
							}
							// Only the numbers 1 and 2 are accepted. Any other value, such as 3,
							// makes ThrowEnumException raise and ends the read instead of storing
							// an undefined enum value.
							int sourceValue = reader.ReadInt32();
							switch (sourceValue) {
								case 1: obj.source = (AppProtos.SourceType)1; break; 
								case 2: obj.source = (AppProtos.SourceType)2; break; 
								default: reader.ThrowEnumException(typeof(AppProtos.SourceType), sourceValue); break; 
							}
						}
					} else {
						if (obj == null) {
							AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value012 = reader.ReadString();
						if (value012 != null) {
							obj.message = value012;
						}
					}
				} else {
						if (obj == null) {
							AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						List<string> value013 = obj.receiverIds;
						if (value013 == null) {
							value013 = new List<string>();
						}
						// Consecutive field-3 entries are consumed together, as with the other
						// repeated fields.
						int atField = reader.FieldNumber;
						do {
							value013.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(atField));
					}
				} else {
						if (obj == null) {
							AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value014 = reader.ReadString();
						if (value014 != null) {
							obj.senderId = value014;
					}
				}
			}	else {
					if (obj == null) {
						AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();
						ProtoReader.NoteObject(_obj, reader);
						obj = _obj;
					}
					string value017 = reader.ReadString();
					if (value017 != null) {
						obj.id = value017;
					}
				}
			}
			// With input containing no fields at all, obj can still be null here, so a default
			// instance is created and registered; the method never returns null.
			if (obj == null) {
				AppProtos.NotificationServerSpecificGift _obj = new AppProtos.NotificationServerSpecificGift();	
				ProtoReader.NoteObject(_obj, reader);
				obj = _obj;
			}
			return obj;
	}

	/// <summary>
	/// Writes field 1 id, 2 senderId, 3 message, 4 source, 5 senderName, 6 dateCreated, 7
	/// timeToLive, 8 albumIds, 9 title, 10 parameters. This type has no receiverIds field, so
	/// message takes number 3 and every later field sits one number lower than in the invite and
	/// gift types.
	/// </summary>
	private static void WriteNotificationUserAlbumBroadcast(AppProtos.NotificationUserAlbumBroadcast obj, ProtoWriter writer) {
		// Only the exact type is written; an instance of a derived class is rejected through
		// ThrowUnexpectedSubtype instead of being serialized as the base type.
		if (obj.GetType() != typeof(AppProtos.NotificationUserAlbumBroadcast)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserAlbumBroadcast), obj.GetType());	
		}
		string value015 = obj.id;
		// Null and empty strings are both treated as the default and omitted, so after a round
		// trip an empty id and a missing id look the same to the reader.
		if (value015 != null && value015 != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(value015, writer);
		}
		string value019 = obj.senderId;
		if (value019 != null && value019 != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value019, writer);
		}
		string value023 = obj.message;
		if (value023 != null && value023 != "") {
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(value023, writer);
		}
		AppProtos.SourceType value031 = obj.source;
		// SourceType value 1 counts as the default and produces no bytes. Source 2 emits a varint
		// header for field 4 followed by the value 2, and a reader that sees no field 4 leaves
		// source as it was.
		if (value031 != (AppProtos.SourceType)1) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			switch (value031) {
				case (AppProtos.SourceType)1: ProtoWriter.WriteInt32((int)1, writer); break;
				case (AppProtos.SourceType)2: ProtoWriter.WriteInt32((int)2, writer); break;
				// Values other than 1 and 2 throw, matching the read side, which accepts just
				// these two.
				default: ProtoWriter.ThrowEnumException(writer, value031); break;
			}
		}
		string value035 = obj.senderName;
		if (value035 != null && value035 != "") {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(value035, writer);
		}
		long value037 = obj.dateCreated;
		// Zero is skipped as the default. Negative values are still written as plain varints,
		// which take ten bytes each because WriteInt64 on a Variant field does not zigzag-encode.
		if (value037 != 0L) {
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value037, writer);
		}
		long value039 = obj.timeToLive;
		if (value039 != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value039, writer);
		}
		List<string> value041 = obj.albumIds;
		// A null list is skipped. Each element gets its own field-8 header, so the list is not
		// packed, and an empty list produces no bytes either.
		if (value041 != null) {
			foreach (string fieldValue in value041) {
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		string value043 = obj.title;
		if (value043 != null && value043 != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(value043, writer);
		}
		List<string> value045 = obj.parameters;
		if (value045 != null) {
			foreach (string fieldValue in value045) {
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		// Extension data collected earlier by the reader for unknown fields is written after all
		// known fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the numbering written by WriteNotificationUserAlbumBroadcast: 1 id, 2 senderId, 3
	/// message, 4 source, 5 senderName, 6 dateCreated, 7 timeToLive, 8 albumIds (repeated), 9
	/// title, 10 parameters (repeated). A null obj is replaced by a new registered instance.
	/// </summary>
	private static AppProtos.NotificationUserAlbumBroadcast ReadNotificationUserAlbumBroadcast(AppProtos.NotificationUserAlbumBroadcast obj, ProtoReader reader) {
		int num;
		// The loop stops when ReadFieldHeader yields 0 at the end of input.
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
								if (num != 6) {
									if (num != 7) {
										if (num != 8) {
											if (num != 9) {
												if (num != 10) {
													// Field numbers 11 and above, and any other
													// unmatched number, are preserved as extension data.
													if (obj == null) {
														AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
														ProtoReader.NoteObject(_obj, reader);
														obj = _obj;
													}
													reader.AppendExtensionData(obj);
												} else {
													if (obj == null) {
														AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
														ProtoReader.NoteObject(_obj, reader);
														obj = _obj;
													}
													List<string> list = obj.parameters;
													if (list == null) {
														list = new List<string>();
													}
													// Consecutive field-10 headers are read in one run;
													// the first header with another number goes back to
													// the outer loop.
													int atField = reader.FieldNumber;
													do {
														list.Add(reader.ReadString());
													} while (reader.TryReadFieldHeader(atField));
												}
											} else {
												if (obj == null) {
													AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
													ProtoReader.NoteObject(_obj, reader);
													obj = _obj;
												}
												string value007 = reader.ReadString();
												if (value007 != null) {
													obj.title = value007;
												}
											}
										} else {
											if (obj == null) {
												AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
												ProtoReader.NoteObject(_obj, reader);
												obj = _obj;
											}
											List<string> value008 = obj.albumIds;
											if (value008 == null) {
												value008 = new List<string>();
											}
											// Same run reading for consecutive field-8 album ids.
											int atField = reader.FieldNumber;
											do {
												value008.Add(reader.ReadString());
											} while (reader.TryReadFieldHeader(atField));
										}
									} else {
									if (obj == null) {
										AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									long value009 = reader.ReadInt64();
									obj.timeToLive = value009;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									long value010 = reader.ReadInt64();
									obj.dateCreated = value010;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									string value011 = reader.ReadString();
									if (value011 != null) {
										obj.senderName = value011;
								}
							}
						} else {
							if (obj == null) {
								AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
								ProtoReader.NoteObject(_obj, reader);
								obj = _obj;
							}
							// Field 4 here holds source; only values 1 and 2 are accepted, and
							// others raise through ThrowEnumException.
							int sourceValue = reader.ReadInt32();
							switch (sourceValue) {
								case 1: obj.source = (AppProtos.SourceType)1; break; 
								case 2: obj.source = (AppProtos.SourceType)2; break; 
								default: reader.ThrowEnumException(typeof(AppProtos.SourceType), sourceValue); break; 
							}
						}
					} else {
						if (obj == null) {
							AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value012 = reader.ReadString();
						if (value012 != null) {
							obj.message = value012;
						}
					}
				} else {
						if (obj == null) {
							AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value013 = reader.ReadString();
						if (value013 != null) {
							obj.senderId = value013;
					}
				}
			}	else {
					if (obj == null) {
						AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();
						ProtoReader.NoteObject(_obj, reader);
						obj = _obj;
					}
					string value017 = reader.ReadString();
					if (value017 != null) {
						obj.id = value017;
					}
				}
			}
			// An empty message still yields a fresh, registered instance, so callers never receive
			// null.
			if (obj == null) {
				AppProtos.NotificationUserAlbumBroadcast _obj = new AppProtos.NotificationUserAlbumBroadcast();	
				ProtoReader.NoteObject(_obj, reader);
				obj = _obj;
			}
			return obj;
	}

	/// <summary>
	/// Writes field 1 id, 2 senderId, 3 receiverIds, 4 message, 5 source, 6 senderName, 7
	/// dateCreated, 8 timeToLive, 9 title, 10 parameters, 11 unfriend.
	/// ReadNotificationUserFriendInvite reads the same numbers.
	/// </summary>
	private static void WriteNotificationUserFriendInvite(AppProtos.NotificationUserFriendInvite obj, ProtoWriter writer) {
		// A derived instance is refused rather than written with only the fields known here.
		if (obj.GetType() != typeof(AppProtos.NotificationUserFriendInvite)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserFriendInvite), obj.GetType());	
		}
		string value016 = obj.id;
		if (value016 != null && value016 != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(value016, writer);
		}
		string value020 = obj.senderId;
		if (value020 != null && value020 != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value020, writer);
		}
		List<string> value022 = obj.receiverIds;
		if (value022 != null) {
			// Each receiver id is written with its own field-3 header; a null or empty list writes
			// nothing.
			foreach (string fieldValue in value022) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		string value024 = obj.message;
		if (value024 != null && value024 != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(value024, writer);
		}
		AppProtos.SourceType value032 = obj.source;
		// Source 1 is omitted as the default; source 2 is written under field 5 as a varint 2.
		if (value032 != (AppProtos.SourceType)1) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			switch (value032) {
				case (AppProtos.SourceType)1: ProtoWriter.WriteInt32((int)1, writer); break;
				case (AppProtos.SourceType)2: ProtoWriter.WriteInt32((int)2, writer); break;
				default: ProtoWriter.ThrowEnumException(writer, value032); break;
			}
		}
		string value036 = obj.senderName;
		if (value036 != null && value036 != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(value036, writer);
		}
		long value038 = obj.dateCreated;
		if (value038 != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value038, writer);
		}
		long value040 = obj.timeToLive;
		// A zero timeToLive is skipped; any non-zero value, including negatives, is written as a
		// varint under field 8.
		if (value040 != 0L) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value040, writer);
		}
		string value042 = obj.title;
		if (value042 != null && value042 != "") {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(value042, writer);
		}
		List<string> value044 = obj.parameters;
		if (value044 != null) {
			foreach (string fieldValue in value044) {
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		bool value046 = obj.unfriend;
		// The flag is written only when true, because false is the default. The field-11 branch of
		// the reader therefore only sees true from this writer.
		if (value046 == true) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(value046, writer);
		}
		// Unknown fields kept from an earlier read are emitted after field 11.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the numbering written by WriteNotificationUserFriendInvite, with unfriend as field 11.
	/// A null obj is replaced by a new instance registered with the reader.
	/// </summary>
	private static AppProtos.NotificationUserFriendInvite ReadNotificationUserFriendInvite(AppProtos.NotificationUserFriendInvite obj, ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			if (num != 1) {
				if (num != 2) {
					if (num != 3) {
						if (num != 4) {
							if (num != 5) {
								if (num != 6) {
									if (num != 7) {
										if (num != 8) {
											if (num != 9) {
												if (num != 10) {
													// Numbers beyond 11, or any unmatched field, go to
													// extension data instead of being lost.
													if (num != 11) {
														if (obj == null) {
															AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
															ProtoReader.NoteObject(_obj, reader);
															obj = _obj;
														}
														reader.AppendExtensionData(obj);
													} else {
													if (obj == null) {
														AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
														ProtoReader.NoteObject(_obj, reader);
														obj = _obj;
													}
													// Any non-zero varint reads as true.
													bool value007 = reader.ReadBoolean();
													obj.unfriend = value007;
												}
											} else {
												if (obj == null) {
													AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
													ProtoReader.NoteObject(_obj, reader);
													obj = _obj;
												}
												List<string> list = obj.parameters;
												if (list == null) {
													list = new List<string>();
												}
												// Consecutive field-10 parameters are consumed in
												// one run.
												int atField = reader.FieldNumber;
												do {
													list.Add(reader.ReadString());
												} while (reader.TryReadFieldHeader(atField));
											}
										} else {
											if (obj == null) {
												AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
												ProtoReader.NoteObject(_obj, reader);
												obj = _obj;
											}
											string value008 = reader.ReadString();
											if (value008 != null) {
												obj.title = value008;
											}
										}
									} else {
									if (obj == null) {
										AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									long value009 = reader.ReadInt64();
									obj.timeToLive = value009;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									long value010 = reader.ReadInt64();
									obj.dateCreated = value010;
								}
							} else {
									if (obj == null) {
										AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
										ProtoReader.NoteObject(_obj, reader);
										obj = _obj;
									}
									string value011 = reader.ReadString();
									if (value011 != null) {
										obj.senderName = value011;
								}
							}
						} else {
							if (obj == null) {
								AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
								ProtoReader.NoteObject(_obj, reader);
								obj = _obj;
							}
							// Source is field 5 in this type; values outside 1 and 2 end the read
							// with an exception.
							int sourceValue = reader.ReadInt32();
							switch (sourceValue) {
								case 1: obj.source = (AppProtos.SourceType)1; break; 
								case 2: obj.source = (AppProtos.SourceType)2; break; 
								default: reader.ThrowEnumException(typeof(AppProtos.SourceType), sourceValue); break; 
							}
						}
					} else {
						if (obj == null) {
							AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value012 = reader.ReadString();
						if (value012 != null) {
							obj.message = value012;
						}
					}
				} else {
						if (obj == null) {
							AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						List<string> value013 = obj.receiverIds;
						if (value013 == null) {
							value013 = new List<string>();
						}
						// Repeated receiver ids under field 3 are read in one run until a header
						// with another number appears.
						int atField = reader.FieldNumber;
						do {
							value013.Add(reader.ReadString());
						} while (reader.TryReadFieldHeader(atField));
					}
				} else {
						if (obj == null) {
							AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
							ProtoReader.NoteObject(_obj, reader);
							obj = _obj;
						}
						string value014 = reader.ReadString();
						if (value014 != null) {
							obj.senderId = value014;
					}
				}
			}	else {
					if (obj == null) {
						AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();
						ProtoReader.NoteObject(_obj, reader);
						obj = _obj;
					}
					string value017 = reader.ReadString();
					if (value017 != null) {
						obj.id = value017;
					}
				}
			}
			// Guarantees a non-null, registered result even when no field was read.
			if (obj == null) {
				AppProtos.NotificationUserFriendInvite _obj = new AppProtos.NotificationUserFriendInvite();	
				ProtoReader.NoteObject(_obj, reader);
				obj = _obj;
			}
			return obj;
	}

	/// <summary>
	/// Writes field 1 id, 2 senderId, 3 receiverIds, 4 message, 5 source, 6 senderName, 7
	/// dateCreated, 8 timeToLive, 9 giftIds, 10 title, 11 parameters. This is the same layout
	/// ReadNotificationServerSpecificGift reads, so its output can be parsed by that method.
	/// </summary>
	private static void WriteNotificationUserGiftGive(AppProtos.NotificationUserGiftGive obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(AppProtos.NotificationUserGiftGive)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.NotificationUserGiftGive), obj.GetType());	
		}
		string value015 = obj.id;
		if (value015 != null && value015 != "") {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(value015, writer);
		}
		string value019 = obj.senderId;
		if (value019 != null && value019 != "") {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value019, writer);
		}
		List<string> value021 = obj.receiverIds;
		if (value021 != null) {
			foreach (string fieldValue in value021) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		string value023 = obj.message;
		if (value023 != null && value023 != "") {
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(value023, writer);
		}
		AppProtos.SourceType value031 = obj.source;
		// Source 1 is left out as the default; only source 2 reaches the wire under field 5.
		if (value031 != (AppProtos.SourceType)1) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			switch (value031) {
				case (AppProtos.SourceType)1: ProtoWriter.WriteInt32((int)1, writer); break;
				case (AppProtos.SourceType)2: ProtoWriter.WriteInt32((int)2, writer); break;
				default: ProtoWriter.ThrowEnumException(writer, value031); break;
			}
		}
		string value035 = obj.senderName;
		if (value035 != null && value035 != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(value035, writer);
		}
		long value037 = obj.dateCreated;
		if (value037 != 0L) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value037, writer);
		}
		long value039 = obj.timeToLive;
		if (value039 != 0L) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(value039, writer);
		}
		List<string> value041 = obj.giftIds;
		// Each gift id is written with its own field-9 header. The read side collects consecutive
		// field-9 entries in one run.
		if (value041 != null) {
			foreach (string fieldValue in value041) {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		string value043 = obj.title;
		// Title is field 10 here, one higher than in the album broadcast and invite types, because
		// giftIds takes number 9.
		if (value043 != null && value043 != "") {
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(value043, writer);
		}
		List<string> value045 = obj.parameters;
		if (value045 != null) {
			foreach (string fieldValue in value045) {
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue, writer);
			}
		}
		// Extension data is written last, after parameters under field 11.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}

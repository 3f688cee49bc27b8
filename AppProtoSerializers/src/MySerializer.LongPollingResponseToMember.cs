/*
 * Converts LongPollingResponse, MapEntry and Member objects to and from the protobuf wire format
 * using protobuf-net's ProtoWriter and ProtoReader, as one part of the partial MySerializer type
 * model. Each type has a Write method that emits its set fields in ascending field-number order.
 * Nested messages are written as length-delimited sub-items, each list element gets its own
 * repeated header, and any unknown fields kept from an earlier read are appended at the end. The
 * matching Read method loops over field headers until the current message or sub-item ends,
 * creates the target object lazily on the first field, registers it with NoteObject, and returns a
 * fresh default instance when no field was present. Nested values go through the Write/Read
 * methods of the element types, and each StartSubItem is closed by EndSubItem with the same token
 * before the next field is handled.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using AppProtos;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes one LongPollingResponse into dest without a length prefix of its own; lengths
    /// come from the StartSubItem/EndSubItem pair that wraps a message, as done here for each
    /// child. A null reference, a false flag or a null list produces no bytes, so an all-default
    /// response writes only its extension data.
    /// </summary>
    private static void WriteLongPollingResponse(LongPollingResponse obj, ProtoWriter dest) {
        // Only the exact LongPollingResponse type is accepted and a derived instance throws,
        // because this method writes only the fields listed here and anything a subclass adds
        // would be dropped.
        if (obj.GetType() != typeof(LongPollingResponse))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LongPollingResponse), obj.GetType());
        // The value is read once into a local so the null check and the write use the same
        // reference.
        PayloadSecurity tmp1 = obj.payloadSecurity;
        if (tmp1 != null) {
            // Field 1 with wire type 2 (length-delimited) gives the tag byte (1 << 3) | 2 = 0x0A,
            // followed by the length and then the encoded PayloadSecurity.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem and EndSubItem bracket the nested message so its byte length can be
            // written as the prefix. The token ties the two calls together and must be ended
            // before the next field header is written.
            SubItemToken token2 = ProtoWriter.StartSubItem(tmp1, dest);
            WritePayloadSecurity(tmp1, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        // Field 2 carries the Error the same way field 1 carries payloadSecurity; a null error
        // writes nothing.
        Error tmp3 = obj.error;
        if (tmp3 != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token4 = ProtoWriter.StartSubItem(tmp3, dest);
            WriteError(tmp3, dest);
            ProtoWriter.EndSubItem(token4, dest);
        }
        // A false flag is never written, so a reader that sees no field 3 keeps whatever the
        // object already holds. When the flag is true the bytes are tag 0x18, from (3 << 3) | 0,
        // followed by 0x01.
        if (obj.timeout) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj.timeout, dest);
        }
        // Repeated message fields are written unpacked: each element gets its own field-4 header
        // and length prefix, so a list of three items yields three separate tag-length-body
        // records. A null list and an empty list both write nothing.
        List<NotificationServerGeneral> tmp6 = obj.notificationServerGenerals;
        if (tmp6 != null) {
            List<NotificationServerGeneral> tmp7 = tmp6;
            foreach (NotificationServerGeneral tmp8 in tmp7) {
                // The header is written inside the loop, once per element, which is what lets the
                // reader collect consecutive field-4 records into one list.
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                SubItemToken token9 = ProtoWriter.StartSubItem(tmp8, dest);
                WriteNotificationServerGeneral(tmp8, dest);
                ProtoWriter.EndSubItem(token9, dest);
            }
        }
        List<NotificationServerGift> tmp10 = obj.notificationServerGifts;
        if (tmp10 != null) {
            List<NotificationServerGift> tmp11 = tmp10;
            foreach (NotificationServerGift tmp12 in tmp11) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token13 = ProtoWriter.StartSubItem(tmp12, dest);
                WriteNotificationServerGift(tmp12, dest);
                ProtoWriter.EndSubItem(token13, dest);
            }
        }
        List<NotificationServerEvent> tmp14 = obj.notificationServerEvents;
        if (tmp14 != null) {
            List<NotificationServerEvent> tmp15 = tmp14;
            foreach (NotificationServerEvent tmp16 in tmp15) {
                ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                SubItemToken token17 = ProtoWriter.StartSubItem(tmp16, dest);
                WriteNotificationServerEvent(tmp16, dest);
                ProtoWriter.EndSubItem(token17, dest);
            }
        }
        List<NotificationServerSpecific> tmp18 = obj.notificationServerSpecifics;
        if (tmp18 != null) {
            List<NotificationServerSpecific> tmp19 = tmp18;
            foreach (NotificationServerSpecific tmp20 in tmp19) {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                SubItemToken token21 = ProtoWriter.StartSubItem(tmp20, dest);
                WriteNotificationServerSpecific(tmp20, dest);
                ProtoWriter.EndSubItem(token21, dest);
            }
        }
        List<NotificationServerSpecificGift> tmp22 = obj.notificationServerSpecificGifts;
        if (tmp22 != null) {
            List<NotificationServerSpecificGift> tmp23 = tmp22;
            foreach (NotificationServerSpecificGift tmp24 in tmp23) {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                SubItemToken token25 = ProtoWriter.StartSubItem(tmp24, dest);
                WriteNotificationServerSpecificGift(tmp24, dest);
                ProtoWriter.EndSubItem(token25, dest);
            }
        }
        List<NotificationServerSpecificGems> tmp26 = obj.notificationServerSpecificGemses;
        if (tmp26 != null) {
            List<NotificationServerSpecificGems> tmp27 = tmp26;
            foreach (NotificationServerSpecificGems tmp28 in tmp27) {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                SubItemToken token29 = ProtoWriter.StartSubItem(tmp28, dest);
                WriteNotificationServerSpecificGems(tmp28, dest);
                ProtoWriter.EndSubItem(token29, dest);
            }
        }
        List<NotificationUserGiftGive> tmp30 = obj.notificationUserGiftGives;
        if (tmp30 != null) {
            List<NotificationUserGiftGive> tmp31 = tmp30;
            foreach (NotificationUserGiftGive tmp32 in tmp31) {
                ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                SubItemToken token33 = ProtoWriter.StartSubItem(tmp32, dest);
                WriteNotificationUserGiftGive(tmp32, dest);
                ProtoWriter.EndSubItem(token33, dest);
            }
        }
        List<NotificationUserFriendInvite> tmp34 = obj.notificationUserFriendInvites;
        if (tmp34 != null) {
            List<NotificationUserFriendInvite> tmp35 = tmp34;
            foreach (NotificationUserFriendInvite tmp36 in tmp35) {
                ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                SubItemToken token37 = ProtoWriter.StartSubItem(tmp36, dest);
                WriteNotificationUserFriendInvite(tmp36, dest);
                ProtoWriter.EndSubItem(token37, dest);
            }
        }
        List<NotificationUserGuildApply> tmp38 = obj.notificationUserGuildApplies;
        if (tmp38 != null) {
            List<NotificationUserGuildApply> tmp39 = tmp38;
            foreach (NotificationUserGuildApply tmp40 in tmp39) {
                ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                SubItemToken token41 = ProtoWriter.StartSubItem(tmp40, dest);
                WriteNotificationUserGuildApply(tmp40, dest);
                ProtoWriter.EndSubItem(token41, dest);
            }
        }
        List<NotificationUserGuildInvite> tmp42 = obj.notificationUserGuildInvites;
        if (tmp42 != null) {
            List<NotificationUserGuildInvite> tmp43 = tmp42;
            foreach (NotificationUserGuildInvite tmp44 in tmp43) {
                ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                SubItemToken token45 = ProtoWriter.StartSubItem(tmp44, dest);
                WriteNotificationUserGuildInvite(tmp44, dest);
                ProtoWriter.EndSubItem(token45, dest);
            }
        }
        List<NotificationUserPartyInvite> tmp46 = obj.notificationUserPartyInvites;
        if (tmp46 != null) {
            List<NotificationUserPartyInvite> tmp47 = tmp46;
            foreach (NotificationUserPartyInvite tmp48 in tmp47) {
                ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                SubItemToken token49 = ProtoWriter.StartSubItem(tmp48, dest);
                WriteNotificationUserPartyInvite(tmp48, dest);
                ProtoWriter.EndSubItem(token49, dest);
            }
        }
        List<NotificationUserAlbumBroadcast> tmp50 = obj.notificationUserAlbumBroadcasts;
        if (tmp50 != null) {
            List<NotificationUserAlbumBroadcast> tmp51 = tmp50;
            foreach (NotificationUserAlbumBroadcast tmp52 in tmp51) {
                ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                SubItemToken token53 = ProtoWriter.StartSubItem(tmp52, dest);
                WriteNotificationUserAlbumBroadcast(tmp52, dest);
                ProtoWriter.EndSubItem(token53, dest);
            }
        }
        List<NotificationUserPrivateMsg> tmp54 = obj.notificationUserPrivateMsgs;
        if (tmp54 != null) {
            List<NotificationUserPrivateMsg> tmp55 = tmp54;
            foreach (NotificationUserPrivateMsg tmp56 in tmp55) {
                // Field numbers 16 and above no longer fit a one-byte tag: (16 << 3) | 2 = 130 is
                // written as the two varint bytes 0x82 0x01.
                ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
                SubItemToken token57 = ProtoWriter.StartSubItem(tmp56, dest);
                WriteNotificationUserPrivateMsg(tmp56, dest);
                ProtoWriter.EndSubItem(token57, dest);
            }
        }
        // Unknown fields captured by the default branch of ReadLongPollingResponse are written
        // again here, after the known ones, so fields this code does not define survive a
        // read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the current message or
    /// sub-item, and merges them into obj when the caller passes an existing instance. Fields may
    /// arrive in any order and more than once: the bool keeps the last value seen, and nested
    /// messages are read into the value already present.
    /// </summary>
    private static LongPollingResponse ReadLongPollingResponse(LongPollingResponse obj, ProtoReader source) {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0) {
            switch (num1) {
                case 1: {
                    // Every case creates the result lazily in the same way. NoteObject is called
                    // right after construction and before any field is stored on the new instance.
                    if (obj == null) {
                        LongPollingResponse tmp58 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp58, source);
                        obj = tmp58;
                    }
                    // The current payloadSecurity, which may be null, is passed to
                    // ReadPayloadSecurity so that a repeated field 1 is merged into the object
                    // already built instead of replacing it.
                    PayloadSecurity tmp1 = obj.payloadSecurity;
                    SubItemToken token59 = ProtoReader.StartSubItem(source);
                    PayloadSecurity tmp2 = ReadPayloadSecurity(tmp1, source);
                    ProtoReader.EndSubItem(token59, source);
                    PayloadSecurity tmp60 = tmp2;
                    // The field is overwritten only with a non-null result, so an existing value
                    // is never cleared here.
                    if (tmp60 != null) {
                        obj.payloadSecurity = tmp60;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        LongPollingResponse tmp61 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp61, source);
                        obj = tmp61;
                    }
                    // Field 2 follows the same merge-into-existing pattern as field 1, applied to
                    // error.
                    Error tmp3 = obj.error;
                    SubItemToken token62 = ProtoReader.StartSubItem(source);
                    Error tmp4 = ReadError(tmp3, source);
                    ProtoReader.EndSubItem(token62, source);
                    Error tmp63 = tmp4;
                    if (tmp63 != null) {
                        obj.error = tmp63;
                    }
                    break;
                }
                case 3: {
                    if (obj == null) {
                        LongPollingResponse tmp64 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp64, source);
                        obj = tmp64;
                    }
                    // Plain assignment: a later field 3 overrides an earlier one, and an explicit
                    // false on the wire clears a true that was already set.
                    bool tmp5 = source.ReadBoolean();
                    obj.timeout = tmp5;
                    break;
                }
                case 4: {
                    if (obj == null) {
                        LongPollingResponse tmp65 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp65, source);
                        obj = tmp65;
                    }
                    // When obj already holds a list, new elements are appended to it, so separate
                    // runs of field 4 accumulate rather than replace each other.
                    List<NotificationServerGeneral> tmp66 = obj.notificationServerGenerals;
                    if (tmp66 == null) {
                        tmp66 = new List<NotificationServerGeneral>();
                    }
                    // The field number is captured so that TryReadFieldHeader below consumes the
                    // next header only when it repeats this number. Any other header is left for
                    // the outer loop to dispatch.
                    int num2 = source.FieldNumber;
                    // Example: headers 4, 4, 7 are read as two field-4 elements in this loop.
                    // TryReadFieldHeader(4) then returns false on 7, and case 7 handles it on the
                    // next outer iteration.
                    do {
                        List<NotificationServerGeneral> tmp7 = tmp66;
                        SubItemToken token67 = ProtoReader.StartSubItem(source);
                        // Each element is read with null as its starting instance, so every wire
                        // record is read on its own rather than merged into an earlier entry.
                        NotificationServerGeneral tmp8 = ReadNotificationServerGeneral(null, source);
                        ProtoReader.EndSubItem(token67, source);
                        tmp7.Add(tmp8);
                    } while (source.TryReadFieldHeader(num2));
                    break;
                }
                case 5: {
                    if (obj == null) {
                        LongPollingResponse tmp68 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp68, source);
                        obj = tmp68;
                    }
                    List<NotificationServerGift> tmp9 = obj.notificationServerGifts;
                    if (tmp9 == null) {
                        tmp9 = new List<NotificationServerGift>();
                    }
                    // Cases 5 through 16 repeat the field-4 pattern for their own list and element
                    // reader, differing only in field number and type.
                    int num3 = source.FieldNumber;
                    do {
                        List<NotificationServerGift> tmp10 = tmp9;
                        SubItemToken token69 = ProtoReader.StartSubItem(source);
                        NotificationServerGift tmp11 = ReadNotificationServerGift(null, source);
                        ProtoReader.EndSubItem(token69, source);
                        tmp10.Add(tmp11);
                    } while (source.TryReadFieldHeader(num3));
                    break;
                }
                case 6: {
                    if (obj == null) {
                        LongPollingResponse tmp70 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp70, source);
                        obj = tmp70;
                    }
                    List<NotificationServerEvent> tmp12 = obj.notificationServerEvents;
                    if (tmp12 == null) {
                        tmp12 = new List<NotificationServerEvent>();
                    }
                    int num4 = source.FieldNumber;
                    do {
                        List<NotificationServerEvent> tmp13 = tmp12;
                        SubItemToken token71 = ProtoReader.StartSubItem(source);
                        NotificationServerEvent tmp14 = ReadNotificationServerEvent(null, source);
                        ProtoReader.EndSubItem(token71, source);
                        tmp13.Add(tmp14);
                    } while (source.TryReadFieldHeader(num4));
                    break;
                }
                case 7: {
                    if (obj == null) {
                        LongPollingResponse tmp72 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp72, source);
                        obj = tmp72;
                    }
                    List<NotificationServerSpecific> tmp15 = obj.notificationServerSpecifics;
                    if (tmp15 == null) {
                        tmp15 = new List<NotificationServerSpecific>();
                    }
                    int num5 = source.FieldNumber;
                    do {
                        List<NotificationServerSpecific> tmp16 = tmp15;
                        SubItemToken token73 = ProtoReader.StartSubItem(source);
                        NotificationServerSpecific tmp17 = ReadNotificationServerSpecific(null, source);
                        ProtoReader.EndSubItem(token73, source);
                        tmp16.Add(tmp17);
                    } while (source.TryReadFieldHeader(num5));
                    break;
                }
                case 8: {
                    if (obj == null) {
                        LongPollingResponse tmp74 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp74, source);
                        obj = tmp74;
                    }
                    List<NotificationServerSpecificGift> tmp18 = obj.notificationServerSpecificGifts;
                    if (tmp18 == null) {
                        tmp18 = new List<NotificationServerSpecificGift>();
                    }
                    int num6 = source.FieldNumber;
                    do {
                        List<NotificationServerSpecificGift> tmp19 = tmp18;
                        SubItemToken token75 = ProtoReader.StartSubItem(source);
                        NotificationServerSpecificGift tmp20 = ReadNotificationServerSpecificGift(null, source);
                        ProtoReader.EndSubItem(token75, source);
                        tmp19.Add(tmp20);
                    } while (source.TryReadFieldHeader(num6));
                    break;
                }
                case 9: {
                    if (obj == null) {
                        LongPollingResponse tmp76 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp76, source);
                        obj = tmp76;
                    }
                    List<NotificationServerSpecificGems> tmp21 = obj.notificationServerSpecificGemses;
                    if (tmp21 == null) {
                        tmp21 = new List<NotificationServerSpecificGems>();
                    }
                    int num7 = source.FieldNumber;
                    do {
                        List<NotificationServerSpecificGems> tmp22 = tmp21;
                        SubItemToken token77 = ProtoReader.StartSubItem(source);
                        NotificationServerSpecificGems tmp23 = ReadNotificationServerSpecificGems(null, source);
                        ProtoReader.EndSubItem(token77, source);
                        tmp22.Add(tmp23);
                    } while (source.TryReadFieldHeader(num7));
                    break;
                }
                case 10: {
                    if (obj == null) {
                        LongPollingResponse tmp78 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp78, source);
                        obj = tmp78;
                    }
                    List<NotificationUserGiftGive> tmp24 = obj.notificationUserGiftGives;
                    if (tmp24 == null) {
                        tmp24 = new List<NotificationUserGiftGive>();
                    }
                    int num8 = source.FieldNumber;
                    do {
                        List<NotificationUserGiftGive> tmp25 = tmp24;
                        SubItemToken token79 = ProtoReader.StartSubItem(source);
                        NotificationUserGiftGive tmp26 = ReadNotificationUserGiftGive(null, source);
                        ProtoReader.EndSubItem(token79, source);
                        tmp25.Add(tmp26);
                    } while (source.TryReadFieldHeader(num8));
                    break;
                }
                case 11: {
                    if (obj == null) {
                        LongPollingResponse tmp80 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp80, source);
                        obj = tmp80;
                    }
                    List<NotificationUserFriendInvite> tmp27 = obj.notificationUserFriendInvites;
                    if (tmp27 == null) {
                        tmp27 = new List<NotificationUserFriendInvite>();
                    }
                    int num9 = source.FieldNumber;
                    do {
                        List<NotificationUserFriendInvite> tmp28 = tmp27;
                        SubItemToken token81 = ProtoReader.StartSubItem(source);
                        NotificationUserFriendInvite tmp29 = ReadNotificationUserFriendInvite(null, source);
                        ProtoReader.EndSubItem(token81, source);
                        tmp28.Add(tmp29);
                    } while (source.TryReadFieldHeader(num9));
                    break;
                }
                case 12: {
                    if (obj == null) {
                        LongPollingResponse tmp82 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp82, source);
                        obj = tmp82;
                    }
                    List<NotificationUserGuildApply> tmp30 = obj.notificationUserGuildApplies;
                    if (tmp30 == null) {
                        tmp30 = new List<NotificationUserGuildApply>();
                    }
                    int num10 = source.FieldNumber;
                    do {
                        List<NotificationUserGuildApply> tmp31 = tmp30;
                        SubItemToken token83 = ProtoReader.StartSubItem(source);
                        NotificationUserGuildApply tmp32 = ReadNotificationUserGuildApply(null, source);
                        ProtoReader.EndSubItem(token83, source);
                        tmp31.Add(tmp32);
                    } while (source.TryReadFieldHeader(num10));
                    break;
                }
                case 13: {
                    if (obj == null) {
                        LongPollingResponse tmp84 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp84, source);
                        obj = tmp84;
                    }
                    List<NotificationUserGuildInvite> tmp33 = obj.notificationUserGuildInvites;
                    if (tmp33 == null) {
                        tmp33 = new List<NotificationUserGuildInvite>();
                    }
                    int num11 = source.FieldNumber;
                    do {
                        List<NotificationUserGuildInvite> tmp34 = tmp33;
                        SubItemToken token85 = ProtoReader.StartSubItem(source);
                        NotificationUserGuildInvite tmp35 = ReadNotificationUserGuildInvite(null, source);
                        ProtoReader.EndSubItem(token85, source);
                        tmp34.Add(tmp35);
                    } while (source.TryReadFieldHeader(num11));
                    break;
                }
                case 14: {
                    if (obj == null) {
                        LongPollingResponse tmp86 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp86, source);
                        obj = tmp86;
                    }
                    List<NotificationUserPartyInvite> tmp36 = obj.notificationUserPartyInvites;
                    if (tmp36 == null) {
                        tmp36 = new List<NotificationUserPartyInvite>();
                    }
                    int num12 = source.FieldNumber;
                    do {
                        List<NotificationUserPartyInvite> tmp37 = tmp36;
                        SubItemToken token87 = ProtoReader.StartSubItem(source);
                        NotificationUserPartyInvite tmp38 = ReadNotificationUserPartyInvite(null, source);
                        ProtoReader.EndSubItem(token87, source);
                        tmp37.Add(tmp38);
                    } while (source.TryReadFieldHeader(num12));
                    break;
                }
                case 15: {
                    if (obj == null) {
                        LongPollingResponse tmp88 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp88, source);
                        obj = tmp88;
                    }
                    List<NotificationUserAlbumBroadcast> tmp39 = obj.notificationUserAlbumBroadcasts;
                    if (tmp39 == null) {
                        tmp39 = new List<NotificationUserAlbumBroadcast>();
                    }
                    int num13 = source.FieldNumber;
                    do {
                        List<NotificationUserAlbumBroadcast> tmp40 = tmp39;
                        SubItemToken token89 = ProtoReader.StartSubItem(source);
                        NotificationUserAlbumBroadcast tmp41 = ReadNotificationUserAlbumBroadcast(null, source);
                        ProtoReader.EndSubItem(token89, source);
                        tmp40.Add(tmp41);
                    } while (source.TryReadFieldHeader(num13));
                    break;
                }
                case 16: {
                    if (obj == null) {
                        LongPollingResponse tmp90 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp90, source);
                        obj = tmp90;
                    }
                    List<NotificationUserPrivateMsg> tmp42 = obj.notificationUserPrivateMsgs;
                    if (tmp42 == null) {
                        tmp42 = new List<NotificationUserPrivateMsg>();
                    }
                    int num14 = source.FieldNumber;
                    do {
                        List<NotificationUserPrivateMsg> tmp43 = tmp42;
                        SubItemToken token91 = ProtoReader.StartSubItem(source);
                        NotificationUserPrivateMsg tmp44 = ReadNotificationUserPrivateMsg(null, source);
                        ProtoReader.EndSubItem(token91, source);
                        tmp43.Add(tmp44);
                    } while (source.TryReadFieldHeader(num14));
                    break;
                }
                // Unknown field numbers are not discarded. They are stored on obj as extension
                // data, which WriteLongPollingResponse emits again at the end.
                default: {
                    if (obj == null) {
                        LongPollingResponse tmp92 = new LongPollingResponse();
                        ProtoReader.NoteObject(tmp92, source);
                        obj = tmp92;
                    }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Reached with obj still null only when the caller passed null and the stream had no
        // fields. An empty message still yields a fresh default instance, so this method never
        // returns null.
        if (obj == null) {
            LongPollingResponse tmp93 = new LongPollingResponse();
            ProtoReader.NoteObject(tmp93, source);
            obj = tmp93;
        }
        return obj;
    }
    /// <summary>
    /// Writes a key/value pair of strings as fields 1 and 2. Null and empty strings are both
    /// omitted, so the wire form cannot tell them apart.
    /// </summary>
    private static void WriteMapEntry(MapEntry obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(MapEntry))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MapEntry), obj.GetType());
        string tmp45 = obj.key;
        if (tmp45 != null) {
            if (tmp45 != "") {
                // Example: key "a" is written as tag 0x0A, length 0x01, then the single UTF-8 byte
                // of "a".
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp45, dest);
            }
        }
        string tmp46 = obj.value;
        if (tmp46 != null) {
            if (tmp46 != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp46, dest);
            }
        }
        // Unknown fields read earlier by ReadMapEntry are written after the key and value.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Uses the same lazy-create loop as ReadLongPollingResponse. A repeated key or value field
    /// simply overwrites the earlier string.
    /// </summary>
    private static MapEntry ReadMapEntry(MapEntry obj, ProtoReader source) {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0) {
            switch (num1) {
                case 1: {
                    if (obj == null) {
                        MapEntry tmp94 = new MapEntry();
                        ProtoReader.NoteObject(tmp94, source);
                        obj = tmp94;
                    }
                    string tmp2 = source.ReadString();
                    // A null result leaves any existing key in place instead of clearing it; the
                    // value field in case 2 is handled the same way.
                    if (tmp2 != null) {
                        obj.key = tmp2;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        MapEntry tmp95 = new MapEntry();
                        ProtoReader.NoteObject(tmp95, source);
                        obj = tmp95;
                    }
                    string tmp3 = source.ReadString();
                    if (tmp3 != null) {
                        obj.value = tmp3;
                    }
                    break;
                }
                default: {
                    if (obj == null) {
                        MapEntry tmp96 = new MapEntry();
                        ProtoReader.NoteObject(tmp96, source);
                        obj = tmp96;
                    }
                    // As in ReadLongPollingResponse, unknown fields are kept on the entry so
                    // WriteMapEntry can emit them again.
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // An empty sub-message with no caller-supplied entry still yields a new MapEntry rather
        // than null.
        if (obj == null) {
            MapEntry tmp97 = new MapEntry();
            ProtoReader.NoteObject(tmp97, source);
            obj = tmp97;
        }
        return obj;
    }
    /// <summary>
    /// Writes the three scalar fields of Member. Strings are skipped when null or empty and
    /// timeStamp is skipped when zero, so a default Member adds nothing beyond its extension data.
    /// </summary>
    private static void WriteMember(Member obj, ProtoWriter dest) {
        if (obj.GetType() != typeof(Member))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Member), obj.GetType());
        // zenmetorId is written as field 1 and is omitted under the same null-or-empty rule as
        // name below.
        string tmp49 = obj.zenmetorId;
        if (tmp49 != null) {
            if (tmp49 != "") {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp49, dest);
            }
        }
        string tmp50 = obj.name;
        if (tmp50 != null) {
            if (tmp50 != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(tmp50, dest);
            }
        }
        // timeStamp is a signed 64-bit varint under tag 0x18 and is skipped when zero. A negative
        // value is still written, but it takes ten varint bytes because it is not zigzag-encoded.
        long tmp51 = obj.timeStamp;
        if (tmp51 != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt64(tmp51, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads Member fields in any order. Unknown fields go to extension data, and an empty
    /// sub-message with no caller-supplied instance still returns a new Member.
    /// </summary>
    private static Member ReadMember(Member obj, ProtoReader source) {
        int num1;
        while ((num1 = source.ReadFieldHeader()) > 0) {
            switch (num1) {
                case 1: {
                    if (obj == null) {
                        Member tmp98 = new Member();
                        ProtoReader.NoteObject(tmp98, source);
                        obj = tmp98;
                    }
                    // A null string result is ignored, so an existing zenmetorId or name is not
                    // cleared by a field that read as null.
                    string tmp2 = source.ReadString();
                    if (tmp2 != null) {
                        obj.zenmetorId = tmp2;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        Member tmp99 = new Member();
                        ProtoReader.NoteObject(tmp99, source);
                        obj = tmp99;
                    }
                    string tmp3 = source.ReadString();
                    if (tmp3 != null) {
                        obj.name = tmp3;
                    }
                    break;
                }
                case 3: {
                    if (obj == null) {
                        Member tmp100 = new Member();
                        ProtoReader.NoteObject(tmp100, source);
                        obj = tmp100;
                    }
                    // Unlike the string fields, there is no guard here: whatever value arrives,
                    // including an explicit 0, replaces the current timeStamp.
                    long tmp4 = source.ReadInt64();
                    obj.timeStamp = tmp4;
                    break;
                }
                default: {
                    if (obj == null) {
                        Member tmp101 = new Member();
                        ProtoReader.NoteObject(tmp101, source);
                        obj = tmp101;
                    }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // This guarantees a non-null Member even when the loop saw no fields and the caller passed
        // null.
        if (obj == null) {
            Member tmp102 = new Member();
            ProtoReader.NoteObject(tmp102, source);
            obj = tmp102;
        }
        return obj;
    }
}

/*
 * Reads and writes two acknowledgement messages and writes an album record in the protocol buffer
 * wire format, as static helpers on a protobuf-net TypeModel. Each Write method rejects subclasses
 * and emits each set field as a tag plus payload. It wraps nested messages in length-prefixed
 * sub-items through paired StartSubItem and EndSubItem calls, and ends by appending unknown fields
 * kept from an earlier read. Each Read method loops over field headers until the reader reports
 * zero and creates its target object on the first field. It merges single nested messages into any
 * existing instance and gathers consecutive repeated entries in one pass. Nested types are handed
 * to sibling Write and Read methods of the same partial class, so the recursion runs through this
 * class.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Writes field 1, then fields 2 to 12 in ascending order, then trailing unknown fields. Callers
  /// must pass a non-null obj, because its runtime type is read before anything else.
  /// </summary>
  private static void WriteAckRequest ( AppProtos.AckRequest obj, ProtoBuf.ProtoWriter writer )
  {
    // One token variable is reused for every sub-item. Each StartSubItem is closed by its
    // EndSubItem before the next one opens, so only one token is ever live at a time.
    ProtoBuf.SubItemToken token;
    // Only the exact AckRequest type is accepted. A derived instance throws here, because this
    // writer knows only the base fields and any extra data a subclass carried would not be
    // written.
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AckRequest)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AckRequest), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    // A null nested message is omitted entirely, so absence and null look the same on the wire.
    if (payloadSecurity != null)
    {
      // The tag for field 1 with the length-delimited wire type is (1 << 3) | 2 = 10, which fits
      // in a single byte.
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      // StartSubItem reserves room for the nested message's length, and EndSubItem with the same
      // token fills that length in afterwards. The two calls must pair exactly, and
      // WritePayloadSecurity must finish between them.
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    System.Collections.Generic.List<AppProtos.AckEntry> ackEntries;
    ackEntries = obj.ackEntries;
    // Repeated field, unpacked: each element gets its own header, so three entries produce three
    // field-2 records in list order. A null list and an empty list both write nothing.
    if (ackEntries != null)
    {
      System.Collections.Generic.List<AppProtos.AckEntry> ackEntryList;
      ackEntryList = ackEntries;
      foreach (AppProtos.AckEntry ackEntry in ackEntryList)
      {
        // The tag for field 2 length-delimited is (2 << 3) | 2 = 18. Every element repeats this
        // header, followed by its own length prefix.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(ackEntry, writer);
        WriteAckEntry ( ackEntry, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    // Fields 3 through 12 repeat the same unpacked pattern: one header and one length-prefixed
    // sub-item per element, each list walked in its own order.
    System.Collections.Generic.List<AppProtos.NotificationUserGiftGive> giftGives;
    giftGives = obj.notificationUserGiftGives;
    if (giftGives != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGiftGive> giftGiveList;
      giftGiveList = giftGives;
      foreach (AppProtos.NotificationUserGiftGive giftGive in giftGiveList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(giftGive, writer);
        WriteNotificationUserGiftGive ( giftGive, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserFriendInvite> friendInvites;
    friendInvites = obj.notificationUserFriendInvites;
    if (friendInvites != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserFriendInvite> friendInviteList;
      friendInviteList = friendInvites;
      foreach (AppProtos.NotificationUserFriendInvite friendInvite in friendInviteList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(friendInvite, writer);
        WriteNotificationUserFriendInvite ( friendInvite, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildApply> guildApplies;
    guildApplies = obj.notificationUserGuildApplies;
    if (guildApplies != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildApply> guildApplyList;
      guildApplyList = guildApplies;
      foreach (AppProtos.NotificationUserGuildApply guildApply in guildApplyList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildApply, writer);
        WriteNotificationUserGuildApply ( guildApply, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildInvite> guildInvites;
    guildInvites = obj.notificationUserGuildInvites;
    if (guildInvites != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildInvite> guildInviteList;
      guildInviteList = guildInvites;
      foreach (AppProtos.NotificationUserGuildInvite guildInvite in guildInviteList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildInvite, writer);
        WriteNotificationUserGuildInvite ( guildInvite, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserPartyInvite> partyInvites;
    partyInvites = obj.notificationUserPartyInvites;
    if (partyInvites != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserPartyInvite> partyInviteList;
      partyInviteList = partyInvites;
      foreach (AppProtos.NotificationUserPartyInvite partyInvite in partyInviteList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(partyInvite, writer);
        WriteNotificationUserPartyInvite ( partyInvite, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserAlbumBroadcast> albumBroadcasts;
    albumBroadcasts = obj.notificationUserAlbumBroadcasts;
    if (albumBroadcasts != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserAlbumBroadcast> albumBroadcastList;
      albumBroadcastList = albumBroadcasts;
      foreach (AppProtos.NotificationUserAlbumBroadcast albumBroadcast in albumBroadcastList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(albumBroadcast, writer);
        WriteNotificationUserAlbumBroadcast ( albumBroadcast, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildJoined> guildJoineds;
    guildJoineds = obj.notificationUserGuildJoineds;
    if (guildJoineds != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildJoined> guildJoinedList;
      guildJoinedList = guildJoineds;
      foreach (AppProtos.NotificationUserGuildJoined guildJoined in guildJoinedList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildJoined, writer);
        WriteNotificationUserGuildJoined ( guildJoined, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildLeft> guildLefts;
    guildLefts = obj.notificationUserGuildLefts;
    if (guildLefts != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildLeft> guildLeftList;
      guildLeftList = guildLefts;
      foreach (AppProtos.NotificationUserGuildLeft guildLeft in guildLeftList)
      {
        // Field 10 still fits a one-byte tag: (10 << 3) | 2 = 82. From field 16 upward, tags need
        // two varint bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildLeft, writer);
        WriteNotificationUserGuildLeft ( guildLeft, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildUpdate> guildUpdates;
    guildUpdates = obj.notificationUserGuildUpdates;
    if (guildUpdates != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildUpdate> guildUpdateList;
      guildUpdateList = guildUpdates;
      foreach (AppProtos.NotificationUserGuildUpdate guildUpdate in guildUpdateList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildUpdate, writer);
        WriteNotificationUserGuildUpdate ( guildUpdate, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    System.Collections.Generic.List<AppProtos.NotificationUserGuildProject> guildProjects;
    guildProjects = obj.notificationUserGuildProjects;
    if (guildProjects != null)
    {
      System.Collections.Generic.List<AppProtos.NotificationUserGuildProject> guildProjectList;
      guildProjectList = guildProjects;
      foreach (AppProtos.NotificationUserGuildProject guildProject in guildProjectList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
        token = ProtoBuf.ProtoWriter.StartSubItem(guildProject, writer);
        WriteNotificationUserGuildProject ( guildProject, writer );
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }

    // Unknown fields captured by an earlier read are written back after the known ones. This lets
    // fields this code does not recognise survive a read-then-write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Merges wire data into obj, or into a new AckRequest when obj is null, and returns the
  /// instance. Callers must use the return value, because a new object may be created here.
  /// </summary>
  private static AppProtos.AckRequest ReadAckRequest ( AppProtos.AckRequest obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    // ReadFieldHeader returns 0 at the end of the stream or at the end of the current sub-item's
    // length, which ends the loop. Any positive value is the field number to dispatch on.
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        // The object is created only once a field arrives. That is why the same lazy-create block
        // recurs in every case and again after the loop.
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          // NoteObject registers the fresh instance with the reader's reference tracking before
          // any nested object is read from the stream.
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        // Passing the existing value means a second field 1 merges into the earlier
        // PayloadSecurity rather than replacing it, as protobuf rules for embedded messages
        // require.
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        // StartSubItem reads the length prefix and limits reading to that many bytes, so the
        // nested reader's loop stops at the sub-message boundary. EndSubItem then restores the
        // outer limit.
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        AppProtos.PayloadSecurity payloadSecurity;
        payloadSecurity = result;
        // A null result leaves the current value untouched.
        if (payloadSecurity != null) obj.payloadSecurity = payloadSecurity;
        continue;
      }
      case 2: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.AckEntry> list;
        // When the object already holds a list, new entries are appended after its current
        // contents rather than replacing them.
        list = obj.ackEntries;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.AckEntry>();
        int fieldNumber;
        // The current field number is kept so the loop below can tell whether the next header
        // continues this same repeated field.
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.AckEntry> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          // Each element starts from null, so every entry becomes a fresh AckEntry rather than a
          // merge into an earlier one.
          AppProtos.AckEntry item = ReadAckEntry(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      // Cases 3 to 12 follow the case 2 pattern, each with its own list and its own item reader.
      case 3: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGiftGive> list;
        list = obj.notificationUserGiftGives;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGiftGive>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGiftGive> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGiftGive item = ReadNotificationUserGiftGive(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 4: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserFriendInvite> list;
        list = obj.notificationUserFriendInvites;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserFriendInvite>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserFriendInvite> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserFriendInvite item = ReadNotificationUserFriendInvite(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 5: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildApply> list;
        list = obj.notificationUserGuildApplies;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildApply>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildApply> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildApply item = ReadNotificationUserGuildApply(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 6: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildInvite> list;
        list = obj.notificationUserGuildInvites;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildInvite>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildInvite> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildInvite item = ReadNotificationUserGuildInvite(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 7: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserPartyInvite> list;
        list = obj.notificationUserPartyInvites;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserPartyInvite>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserPartyInvite> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserPartyInvite item = ReadNotificationUserPartyInvite(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      // Field 8 items go through ReadNotificationUserAlbumBroadcast. Each item is read from null
      // and appended, as in the other list cases.
      case 8: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserAlbumBroadcast> list;
        list = obj.notificationUserAlbumBroadcasts;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserAlbumBroadcast>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserAlbumBroadcast> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserAlbumBroadcast item = ReadNotificationUserAlbumBroadcast(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 9: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildJoined> list;
        list = obj.notificationUserGuildJoineds;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildJoined>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildJoined> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildJoined item = ReadNotificationUserGuildJoined(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 10: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildLeft> list;
        list = obj.notificationUserGuildLefts;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildLeft>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildLeft> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildLeft item = ReadNotificationUserGuildLeft(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 11: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildUpdate> list;
        list = obj.notificationUserGuildUpdates;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildUpdate>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildUpdate> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildUpdate item = ReadNotificationUserGuildUpdate(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      case 12: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        System.Collections.Generic.List<AppProtos.NotificationUserGuildProject> list;
        list = obj.notificationUserGuildProjects;
        if (list == null) list = new System.Collections.Generic.List<AppProtos.NotificationUserGuildProject>();
        int fieldNumber;
        fieldNumber = reader.FieldNumber;
        do {
          System.Collections.Generic.List<AppProtos.NotificationUserGuildProject> target = list;
          token = ProtoBuf.ProtoReader.StartSubItem(reader);
          AppProtos.NotificationUserGuildProject item = ReadNotificationUserGuildProject(null, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          target.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
        continue;
      }
      // Any other field number, including those outside 1 to 12, is kept as extension data on the
      // object instead of being dropped.
      default: {
        if (obj == null)
        {
          AppProtos.AckRequest created = new AppProtos.AckRequest();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        // AppendExtensionData consumes the unknown field's payload, so the loop resumes at the
        // next header. WriteAckRequest writes these bytes back at the end.
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        // break only leaves the switch; the while loop then reads the next header, exactly as
        // continue does in the other cases.
        break;
      }
      }
    // A message with no fields never reaches a case, so this block still yields a new, registered
    // AckRequest instead of null.
    if (obj == null)
    {
      AppProtos.AckRequest created = new AppProtos.AckRequest();
      ProtoBuf.ProtoReader.NoteObject((object)created, reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Has the same shape as WriteAckRequest, with just two optional nested messages: security in
  /// field 1 and error in field 2. Each is skipped when null.
  /// </summary>
  private static void WriteAckResponse ( AppProtos.AckResponse obj, ProtoBuf.ProtoWriter writer )
  {
    ProtoBuf.SubItemToken token;
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.AckResponse)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.AckResponse), obj.GetType());
    AppProtos.PayloadSecurity payloadSecurity;
    payloadSecurity = obj.payloadSecurity;
    if (payloadSecurity != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, writer);
      WritePayloadSecurity ( payloadSecurity, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    AppProtos.Error error;
    error = obj.error;
    // Field 2 holds a single Error, not a list, so it is written at most once per message.
    if (error != null)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      token = ProtoBuf.ProtoWriter.StartSubItem(error, writer);
      WriteError ( error, writer );
      ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads fields 1 and 2 as single nested messages, merging each into its current value. All other
  /// numbers become extension data.
  /// </summary>
  private static AppProtos.AckResponse ReadAckResponse ( AppProtos.AckResponse obj, ProtoBuf.ProtoReader reader )
  {
    ProtoBuf.SubItemToken token;
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
      switch (field)
      {
      case 1: {
        if (obj == null)
        {
          AppProtos.AckResponse created = new AppProtos.AckResponse();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        AppProtos.PayloadSecurity existing = obj.payloadSecurity;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.PayloadSecurity result = ReadPayloadSecurity(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        AppProtos.PayloadSecurity payloadSecurity;
        payloadSecurity = result;
        if (payloadSecurity != null) obj.payloadSecurity = payloadSecurity;
        continue;
      }
      case 2: {
        if (obj == null)
        {
          AppProtos.AckResponse created = new AppProtos.AckResponse();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        // If field 2 appears twice, the second Error is merged into the first through this
        // existing reference.
        AppProtos.Error existing = obj.error;
        token = ProtoBuf.ProtoReader.StartSubItem(reader);
        AppProtos.Error result = ReadError(existing, reader);
        ProtoBuf.ProtoReader.EndSubItem(token, reader);
        AppProtos.Error error;
        error = result;
        if (error != null) obj.error = error;
        continue;
      }
      default: {
        if (obj == null)
        {
          AppProtos.AckResponse created = new AppProtos.AckResponse();
          ProtoBuf.ProtoReader.NoteObject((object)created, reader);
          obj = created;
        }
        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        break;
      }
      }
    // With no fields read, this returns a fresh, registered AckResponse, so the method's result is
    // never null.
    if (obj == null)
    {
      AppProtos.AckResponse created = new AppProtos.AckResponse();
      ProtoBuf.ProtoReader.NoteObject((object)created, reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes only fields that differ from their defaults, so a value equal to its default produces
  /// no bytes and looks unset. Defaults differ per field: 100 for finalScore; -1 for fields 5, 6,
  /// 18 and 25; 1 for baseSales and bracketWeight; 0 for the other numbers; false for banned; and
  /// null or empty for strings.
  /// </summary>
  private static void WriteAlbum ( AppProtos.Album obj, ProtoBuf.ProtoWriter writer )
  {
    // No sub-item token is needed here, because every field is a scalar, string or byte array
    // written directly.
    if (object.ReferenceEquals(obj.GetType(), typeof(AppProtos.Album)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Album), obj.GetType());
    string id;
    id = obj.id;
    // Null and the empty string are both skipped, so they produce identical output and cannot be
    // told apart on the wire.
    if (id != null && id != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(id, writer);
    }
    string authorId;
    authorId = obj.authorId;
    if (authorId != null && authorId != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(authorId, writer);
    }
    // Each byte array in the list becomes its own field-3 record, in list order. A null list and
    // an empty list both write nothing.
    System.Collections.Generic.List<byte[]> content;
    content = obj.content;
    if (content != null)
    {
      System.Collections.Generic.List<byte[]> contentList;
      contentList = content;
      foreach (byte[] contentItem in contentList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        // WriteBytes writes the array's length and then its raw bytes, so a zero-length array
        // still yields a record whose length is 0.
        ProtoBuf.ProtoWriter.WriteBytes(contentItem, writer);
      }
    }

    double finalScore;
    finalScore = obj.finalScore;
    // object.Equals boxes both doubles and compares their values, so exactly 100.0 is skipped
    // while 99.999 is written. The d suffix makes the boxed default a double; a boxed int 100
    // would never equal a boxed double.
    if (!object.Equals(finalScore, 100d))
    {
      // Doubles use Fixed64: the tag (4 << 3) | 1 = 33, followed by 8 little-endian bytes.
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, writer);
      ProtoBuf.ProtoWriter.WriteDouble(finalScore, writer);
    }
    int finalGlobalRank;
    finalGlobalRank = obj.finalGlobalRank;
    // A negative Int32 varint takes 10 bytes, so leaving out the -1 default saves 11 bytes
    // including the tag. A rank of 3 writes tag 40 and the single byte 3.
    if (!object.Equals(finalGlobalRank, -1))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(finalGlobalRank, writer);
    }
    int finalBracketRank;
    finalBracketRank = obj.finalBracketRank;
    if (!object.Equals(finalBracketRank, -1))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(finalBracketRank, writer);
    }
    string bracketKey;
    bracketKey = obj.bracketKey;
    if (bracketKey != null && bracketKey != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(bracketKey, writer);
    }
    double baseSales;
    baseSales = obj.baseSales;
    // baseSales defaults to 1.0, so a value of 1 is omitted, while 0.5 costs 9 bytes: tag 65 plus
    // eight.
    if (!object.Equals(baseSales, 1d))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed64, writer);
      ProtoBuf.ProtoWriter.WriteDouble(baseSales, writer);
    }
    int bracketWeight;
    bracketWeight = obj.bracketWeight;
    // Omitted only when exactly 1; a weight of 0 is still written.
    if (!object.Equals(bracketWeight, 1))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(bracketWeight, writer);
    }
    bool banned;
    banned = obj.banned;
    // Only true is written, as tag 80 followed by byte 1; false leaves the field out.
    if (banned)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(banned, writer);
    }
    long dateCreated;
    dateCreated = obj.dateCreated;
    // These long fields are skipped at zero, so 0 and unset match on the wire. Any negative value
    // is written as a 10-byte varint.
    if (dateCreated != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(dateCreated, writer);
    }
    long dateLastUpdated;
    dateLastUpdated = obj.dateLastUpdated;
    if (dateLastUpdated != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(dateLastUpdated, writer);
    }
    long datePublished;
    datePublished = obj.datePublished;
    if (datePublished != 0L)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(datePublished, writer);
    }
    int popularIndex;
    popularIndex = obj.popularIndex;
    // popularIndex and, below, projectSales default to 0 and follow the same skip rule.
    if (!object.Equals(popularIndex, 0))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(popularIndex, writer);
    }
    string songName;
    songName = obj.songName;
    if (songName != null && songName != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(songName, writer);
    }
    string genre;
    genre = obj.genre;
    if (genre != null && genre != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(genre, writer);
    }
    string globalKey;
    globalKey = obj.globalKey;
    if (globalKey != null && globalKey != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(globalKey, writer);
    }
    int finalVoteCounter;
    finalVoteCounter = obj.finalVoteCounter;
    if (!object.Equals(finalVoteCounter, -1))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(finalVoteCounter, writer);
    }
    int projectSales;
    projectSales = obj.projectSales;
    if (!object.Equals(projectSales, 0))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(projectSales, writer);
    }
    // Fields 20 to 23 each hold a list of byte arrays written like content. Their tags need two
    // bytes: (20 << 3) | 2 = 162, encoded as 0xA2 0x01.
    System.Collections.Generic.List<byte[]> frameOne;
    frameOne = obj.frameOne;
    if (frameOne != null)
    {
      System.Collections.Generic.List<byte[]> frameOneList;
      frameOneList = frameOne;
      foreach (byte[] frameOneItem in frameOneList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteBytes(frameOneItem, writer);
      }
    }

    System.Collections.Generic.List<byte[]> frameTwo;
    frameTwo = obj.frameTwo;
    if (frameTwo != null)
    {
      System.Collections.Generic.List<byte[]> frameTwoList;
      frameTwoList = frameTwo;
      foreach (byte[] frameTwoItem in frameTwoList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteBytes(frameTwoItem, writer);
      }
    }

    System.Collections.Generic.List<byte[]> frameThree;
    frameThree = obj.frameThree;
    if (frameThree != null)
    {
      System.Collections.Generic.List<byte[]> frameThreeList;
      frameThreeList = frameThree;
      foreach (byte[] frameThreeItem in frameThreeList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteBytes(frameThreeItem, writer);
      }
    }

    System.Collections.Generic.List<byte[]> frameFour;
    frameFour = obj.frameFour;
    if (frameFour != null)
    {
      System.Collections.Generic.List<byte[]> frameFourList;
      frameFourList = frameFour;
      foreach (byte[] frameFourItem in frameFourList)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteBytes(frameFourItem, writer);
      }
    }

    string creatorName;
    creatorName = obj.creatorName;
    if (creatorName != null && creatorName != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(creatorName, writer);
    }
    int finalBracketAlbumCount;
    finalBracketAlbumCount = obj.finalBracketAlbumCount;
    // -1 is the default here, as it is for fields 5, 6 and 18.
    if (!object.Equals(finalBracketAlbumCount, -1))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(finalBracketAlbumCount, writer);
    }
    string guildName;
    guildName = obj.guildName;
    if (guildName != null && guildName != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(guildName, writer);
    }
    // Unknown fields from an earlier read go last, after field 26.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
}

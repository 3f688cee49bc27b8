/*
 * Carries a sync reply in protobuf-net's wire format: an optional payloadSecurity and error, the
 * number dateLastUpdated, and seventeen repeated lists of notifications and friend statuses, each
 * under its own field number from 1 to 20. Deserializing sets the scalar and message properties
 * and adds entries to the lists through their getters, so every list exists from construction and
 * is simply empty when the reply held none of its kind. Serializing writes only what differs from
 * the declared defaults, so null messages, a zero dateLastUpdated and empty lists add no bytes.
 * Fields this class does not declare are kept in the extension object instead of being dropped,
 * and go out again when the object is written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SyncResponse")]
  public class SyncResponse : IExtensible
  {
    /// <summary>
    /// Null until the sender fills it; DefaultValue(null) keeps a null out of the output, and a
    /// reply without field 1 leaves it null, so callers must check it before reading its members.
    /// </summary>
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Readonly with a getter only: protobuf-net adds each incoming field-2 entry to this same list
    /// instead of replacing it, so merging data into an instance that already holds items appends
    /// to them.
    /// </summary>
    private readonly List<NotificationServerGeneral> _notificationServerGenerals = new List<NotificationServerGeneral>();
    /// <summary>
    /// Not packed: each notification is written as its own length-delimited field 2, and an empty
    /// list writes nothing, so a reader cannot tell an empty list from an absent one.
    /// </summary>
    [ProtoMember(2, Name=@"notificationServerGenerals", DataFormat = DataFormat.Default)]
    public List<NotificationServerGeneral> notificationServerGenerals
    {
      get { return _notificationServerGenerals; }
    }
    private readonly List<NotificationServerGift> _notificationServerGifts = new List<NotificationServerGift>();
    [ProtoMember(3, Name=@"notificationServerGifts", DataFormat = DataFormat.Default)]
    public List<NotificationServerGift> notificationServerGifts
    {
      get { return _notificationServerGifts; }
    }
    private readonly List<NotificationServerEvent> _notificationServerEvents = new List<NotificationServerEvent>();
    [ProtoMember(4, Name=@"notificationServerEvents", DataFormat = DataFormat.Default)]
    public List<NotificationServerEvent> notificationServerEvents
    {
      get { return _notificationServerEvents; }
    }
    private readonly List<NotificationServerSpecific> _notificationServerSpecifics = new List<NotificationServerSpecific>();
    [ProtoMember(5, Name=@"notificationServerSpecifics", DataFormat = DataFormat.Default)]
    public List<NotificationServerSpecific> notificationServerSpecifics
    {
      get { return _notificationServerSpecifics; }
    }
    private readonly List<NotificationServerSpecificGift> _notificationServerSpecificGifts = new List<NotificationServerSpecificGift>();
    [ProtoMember(6, Name=@"notificationServerSpecificGifts", DataFormat = DataFormat.Default)]
    public List<NotificationServerSpecificGift> notificationServerSpecificGifts
    {
      get { return _notificationServerSpecificGifts; }
    }
    private readonly List<NotificationServerSpecificGems> _notificationServerSpecificGemses = new List<NotificationServerSpecificGems>();
    [ProtoMember(7, Name=@"notificationServerSpecificGemses", DataFormat = DataFormat.Default)]
    public List<NotificationServerSpecificGems> notificationServerSpecificGemses
    {
      get { return _notificationServerSpecificGemses; }
    }
    private readonly List<NotificationUserGiftGive> _notificationUserGiftGives = new List<NotificationUserGiftGive>();
    [ProtoMember(8, Name=@"notificationUserGiftGives", DataFormat = DataFormat.Default)]
    public List<NotificationUserGiftGive> notificationUserGiftGives
    {
      get { return _notificationUserGiftGives; }
    }
    private readonly List<NotificationUserFriendInvite> _notificationUserFriendInvites = new List<NotificationUserFriendInvite>();
    [ProtoMember(9, Name=@"notificationUserFriendInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserFriendInvite> notificationUserFriendInvites
    {
      get { return _notificationUserFriendInvites; }
    }
    private readonly List<NotificationUserGuildApply> _notificationUserGuildApplies = new List<NotificationUserGuildApply>();
    [ProtoMember(10, Name=@"notificationUserGuildApplies", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildApply> notificationUserGuildApplies
    {
      get { return _notificationUserGuildApplies; }
    }
    private readonly List<NotificationUserGuildInvite> _notificationUserGuildInvites = new List<NotificationUserGuildInvite>();
    [ProtoMember(11, Name=@"notificationUserGuildInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildInvite> notificationUserGuildInvites
    {
      get { return _notificationUserGuildInvites; }
    }
    private readonly List<NotificationUserPartyInvite> _notificationUserPartyInvites = new List<NotificationUserPartyInvite>();
    [ProtoMember(12, Name=@"notificationUserPartyInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserPartyInvite> notificationUserPartyInvites
    {
      get { return _notificationUserPartyInvites; }
    }
    private readonly List<NotificationUserAlbumBroadcast> _notificationUserAlbumBroadcasts = new List<NotificationUserAlbumBroadcast>();
    [ProtoMember(13, Name=@"notificationUserAlbumBroadcasts", DataFormat = DataFormat.Default)]
    public List<NotificationUserAlbumBroadcast> notificationUserAlbumBroadcasts
    {
      get { return _notificationUserAlbumBroadcasts; }
    }
    /// <summary>
    /// Field 14 sits between the lists at 13 and 15; the wire keeps the number, not the order of
    /// declaration, so a new member needs an unused number and existing numbers must not change.
    /// </summary>
    private Error _error = null;
    [ProtoMember(14, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    /// <summary>
    /// The one list here not named as a notification; it reads and writes the same way as the
    /// others, appending entries in arrival order.
    /// </summary>
    private readonly List<FriendsOnlineStatus> _friendsOnlineStatus = new List<FriendsOnlineStatus>();
    [ProtoMember(15, Name=@"friendsOnlineStatus", DataFormat = DataFormat.Default)]
    public List<FriendsOnlineStatus> friendsOnlineStatus
    {
      get { return _friendsOnlineStatus; }
    }
    private readonly List<NotificationUserGuildJoined> _notificationUserGuildJoined = new List<NotificationUserGuildJoined>();
    [ProtoMember(16, Name=@"notificationUserGuildJoined", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildJoined> notificationUserGuildJoined
    {
      get { return _notificationUserGuildJoined; }
    }
    private readonly List<NotificationUserGuildLeft> _notificationUserGuildLeft = new List<NotificationUserGuildLeft>();
    [ProtoMember(17, Name=@"notificationUserGuildLeft", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildLeft> notificationUserGuildLeft
    {
      get { return _notificationUserGuildLeft; }
    }
    private readonly List<NotificationUserGuildUpdate> _notificationUserGuildUpdate = new List<NotificationUserGuildUpdate>();
    [ProtoMember(18, Name=@"notificationUserGuildUpdate", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildUpdate> notificationUserGuildUpdate
    {
      get { return _notificationUserGuildUpdate; }
    }
    /// <summary>
    /// Written as a plain varint (TwosComplement), so 0 is both the default and an omitted value: a
    /// reply with dateLastUpdated 0 and one without field 19 read back the same, and a negative
    /// value would take ten bytes.
    /// </summary>
    private long _dateLastUpdated = default(long);
    [ProtoMember(19, IsRequired = false, Name=@"dateLastUpdated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateLastUpdated
    {
      get { return _dateLastUpdated; }
      set { _dateLastUpdated = value; }
    }
    /// <summary>
    /// Field 20's key is (20 &lt;&lt; 3) | 2 = 162, which takes two varint bytes, as every field
    /// number above 15 does; fields 1 to 15 fit their key in one byte.
    /// </summary>
    private readonly List<NotificationUserGuildProject> _notificationUserGuildProjects = new List<NotificationUserGuildProject>();
    [ProtoMember(20, Name=@"notificationUserGuildProjects", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildProject> notificationUserGuildProjects
    {
      get { return _notificationUserGuildProjects; }
    }
    /// <summary>
    /// Stores the unknown fields; stays null until protobuf-net or a caller asks for it with
    /// createIfMissing true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Gives protobuf-net access to the unknown fields; Extensible.GetExtensionObject creates the
    /// store in this field when createIfMissing is true and otherwise returns what is there, which
    /// can be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

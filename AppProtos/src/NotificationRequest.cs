/*
 * Protobuf request that batches several kinds of user notification in one message. Each kind has
 * its own repeated list at tags 2 through 8, alongside PayloadSecurity at tag 1. Any mix of lists
 * may be filled; protobuf-net writes each list's entries under that list's tag, so the kinds stay
 * apart on the wire and come back into the matching list on reading.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"NotificationRequest")]
  public class NotificationRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// All seven lists follow one pattern: created once, with no setter, and filled by Add. A
    /// message holding only two gift entries writes just two tag 2 records and nothing for tags 3
    /// to 8.
    /// </summary>
    private readonly List<NotificationUserGiftGive> _notificationUserGiftGives = new List<NotificationUserGiftGive>();
    [ProtoMember(2, Name=@"notificationUserGiftGives", DataFormat = DataFormat.Default)]
    public List<NotificationUserGiftGive> notificationUserGiftGives
    {
      get { return _notificationUserGiftGives; }
    }
    private readonly List<NotificationUserFriendInvite> _notificationUserFriendInvites = new List<NotificationUserFriendInvite>();
    [ProtoMember(3, Name=@"notificationUserFriendInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserFriendInvite> notificationUserFriendInvites
    {
      get { return _notificationUserFriendInvites; }
    }
    /// <summary>
    /// Tag 4 holds guild applications and tag 5 guild invitations; swapping these numbers would
    /// route each kind into the other list for a reader using the current mapping.
    /// </summary>
    private readonly List<NotificationUserGuildApply> _notificationUserGuildApplies = new List<NotificationUserGuildApply>();
    [ProtoMember(4, Name=@"notificationUserGuildApplies", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildApply> notificationUserGuildApplies
    {
      get { return _notificationUserGuildApplies; }
    }
    private readonly List<NotificationUserGuildInvite> _notificationUserGuildInvites = new List<NotificationUserGuildInvite>();
    [ProtoMember(5, Name=@"notificationUserGuildInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserGuildInvite> notificationUserGuildInvites
    {
      get { return _notificationUserGuildInvites; }
    }
    private readonly List<NotificationUserPartyInvite> _notificationUserPartyInvites = new List<NotificationUserPartyInvite>();
    [ProtoMember(6, Name=@"notificationUserPartyInvites", DataFormat = DataFormat.Default)]
    public List<NotificationUserPartyInvite> notificationUserPartyInvites
    {
      get { return _notificationUserPartyInvites; }
    }
    private readonly List<NotificationUserAlbumBroadcast> _notificationUserAlbumBroadcasts = new List<NotificationUserAlbumBroadcast>();
    [ProtoMember(7, Name=@"notificationUserAlbumBroadcasts", DataFormat = DataFormat.Default)]
    public List<NotificationUserAlbumBroadcast> notificationUserAlbumBroadcasts
    {
      get { return _notificationUserAlbumBroadcasts; }
    }
    /// <summary>
    /// Private message notifications use tag 8, the highest tag in this message.
    /// </summary>
    private readonly List<NotificationUserPrivateMsg> _notificationUserPrivateMsgs = new List<NotificationUserPrivateMsg>();
    [ProtoMember(8, Name=@"notificationUserPrivateMsgs", DataFormat = DataFormat.Default)]
    public List<NotificationUserPrivateMsg> notificationUserPrivateMsgs
    {
      get { return _notificationUserPrivateMsgs; }
    }
    /// <summary>
    /// Stores fields with undeclared tags so they survive a decode and re-encode.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Protobuf record for a notification sent from one sender to a list of receivers. It carries a
 * string id, senderId, repeated receiverIds, message, a SourceType, senderName, creation date,
 * time-to-live, a Priority, title and string parameters. Unlike the event, general and gift
 * records, its id is a string rather than an int.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"NotificationServerSpecific")]
  public class NotificationServerSpecific : IExtensible
  {
    private string _id = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _senderId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"senderId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string senderId
    {
      get { return _senderId; }
      set { _senderId = value; }
    }
    /// <summary>
    /// Receivers form a repeated field at tag 3; each id is written separately in insertion order,
    /// and nothing here removes duplicates or rejects an empty list.
    /// </summary>
    private readonly List<string> _receiverIds = new List<string>();
    [ProtoMember(3, Name=@"receiverIds", DataFormat = DataFormat.Default)]
    public List<string> receiverIds
    {
      get { return _receiverIds; }
    }
    private string _message = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default), DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Starts at ORIGINAL, the declared default, so ORIGINAL is not sent and an absent tag 5 reads
    /// back as ORIGINAL.
    /// </summary>
    private SourceType _source = SourceType.ORIGINAL;
    [ProtoMember(5, IsRequired = false, Name=@"source", DataFormat = DataFormat.TwosComplement), DefaultValue(SourceType.ORIGINAL)]
    public SourceType source
    {
      get { return _source; }
      set { _source = value; }
    }
    private string _senderName = string.Empty;
    [ProtoMember(6, IsRequired = false, Name=@"senderName", DataFormat = DataFormat.Default), DefaultValue("")]
    public string senderName
    {
      get { return _senderName; }
      set { _senderName = value; }
    }
    /// <summary>
    /// dateCreated and timeToLive are stored as given and omitted when 0; no relation between them
    /// is enforced here.
    /// </summary>
    private long _dateCreated = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _timeToLive = default(long);
    [ProtoMember(8, IsRequired = false, Name=@"timeToLive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long timeToLive
    {
      get { return _timeToLive; }
      set { _timeToLive = value; }
    }
    /// <summary>
    /// Priority defaults to MEDIUM in the same way, so only values other than MEDIUM are written
    /// under tag 9.
    /// </summary>
    private Priority _priority = Priority.MEDIUM;
    [ProtoMember(9, IsRequired = false, Name=@"priority", DataFormat = DataFormat.TwosComplement), DefaultValue(Priority.MEDIUM)]
    public Priority priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    private string _title = string.Empty;
    [ProtoMember(10, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default), DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// Tag 11 strings are appended in wire order when read, and an empty list writes nothing.
    /// </summary>
    private readonly List<string> _parameters = new List<string>();
    [ProtoMember(11, Name=@"parameters", DataFormat = DataFormat.Default)]
    public List<string> parameters
    {
      get { return _parameters; }
    }
    /// <summary>
    /// Keeps fields with undeclared tags so a decode and re-encode does not lose them.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

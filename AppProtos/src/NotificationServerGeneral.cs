/*
 * Protobuf record for a general notification, made of an integer id, a Priority, message, creation
 * date, time-to-live, title and string parameters.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"NotificationServerGeneral")]
  public class NotificationServerGeneral : IExtensible
  {
    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Initialised to MEDIUM, the declared default, so MEDIUM is left off the wire and an absent
    /// tag 2 decodes as MEDIUM.
    /// </summary>
    private Priority _priority = Priority.MEDIUM;
    [ProtoMember(2, IsRequired = false, Name=@"priority", DataFormat = DataFormat.TwosComplement), DefaultValue(Priority.MEDIUM)]
    public Priority priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    private string _message = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default), DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Both dateCreated and timeToLive are varint longs that are omitted when 0; this class
    /// enforces no relation between them.
    /// </summary>
    private long _dateCreated = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _timeToLive = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"timeToLive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long timeToLive
    {
      get { return _timeToLive; }
      set { _timeToLive = value; }
    }
    /// <summary>
    /// title and parameters use tags 8 and 9, so tags 6 and 7 are unused in this class; tag
    /// numbers, not the order of members, decide where a value lands on the wire.
    /// </summary>
    private string _title = string.Empty;
    [ProtoMember(8, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default), DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// Repeated strings, each written as a separate tag 9 entry and appended in wire order when
    /// read.
    /// </summary>
    private readonly List<string> _parameters = new List<string>();
    [ProtoMember(9, Name=@"parameters", DataFormat = DataFormat.Default)]
    public List<string> parameters
    {
      get { return _parameters; }
    }
    /// <summary>
    /// Lazily created store that keeps unknown tags across a read and write.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

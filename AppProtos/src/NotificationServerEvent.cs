/*
 * Protobuf record for a notification bounded by start and end dates. It carries an integer id, an
 * eventId string, the two dates, message, a creation date, a time-to-live, title and a repeated
 * list of string parameters. The date and duration fields are plain long values whose unit this
 * class does not fix.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"NotificationServerEvent")]
  public class NotificationServerEvent : IExtensible
  {
    /// <summary>
    /// The numeric id at tag 1 is encoded as a varint; 0 is the default and is omitted, so a record
    /// with id 0 and one with no id look the same to a reader.
    /// </summary>
    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _eventId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"eventId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string eventId
    {
      get { return _eventId; }
      set { _eventId = value; }
    }
    /// <summary>
    /// startDate, endDate, dateCreated and timeToLive are all TwosComplement longs: 1000 takes two
    /// bytes (0xE8 0x07) after its key, and 0 is not written.
    /// </summary>
    private long _startDate = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"startDate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long startDate
    {
      get { return _startDate; }
      set { _startDate = value; }
    }
    private long _endDate = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"endDate", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long endDate
    {
      get { return _endDate; }
      set { _endDate = value; }
    }
    /// <summary>
    /// Like title, this string is dropped from the output while empty.
    /// </summary>
    private string _message = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default), DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private long _dateCreated = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _timeToLive = default(long);
    [ProtoMember(7, IsRequired = false, Name=@"timeToLive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long timeToLive
    {
      get { return _timeToLive; }
      set { _timeToLive = value; }
    }
    private string _title = string.Empty;
    [ProtoMember(8, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default), DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// Each parameter is written as its own tag 9 entry, in the order it was added.
    /// </summary>
    private readonly List<string> _parameters = new List<string>();
    [ProtoMember(9, Name=@"parameters", DataFormat = DataFormat.Default)]
    public List<string> parameters
    {
      get { return _parameters; }
    }
    /// <summary>
    /// Holds unrecognised fields for re-emission when the record is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

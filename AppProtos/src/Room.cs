/*
 * Describes a room record: three string identifiers (id, playerId, roomId), two long timestamps, a
 * name and a repeated list of CribItem messages under tags 1 to 7. Room lists travel inside
 * SaveCribItemRequest and SaveCribItemResponse. Every scalar field has a default that protobuf-net
 * omits, so a fresh Room with an empty cribItems list serializes to zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Room")]
  public class Room : IExtensible
  {
    private string _id = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _playerId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _roomId = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    /// <summary>
    /// Stored as a varint through TwosComplement, so 0 is the default and is omitted. A value of
    /// 2^40 takes six bytes, and any negative value takes ten. The code sets no unit.
    /// </summary>
    private long _dateCreated = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    /// <summary>
    /// Encoded the same way as dateCreated. The two fields are independent, and nothing here keeps
    /// one no earlier than the other.
    /// </summary>
    private long _dateLastUpdated = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"dateLastUpdated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateLastUpdated
    {
      get { return _dateLastUpdated; }
      set { _dateLastUpdated = value; }
    }
    private string _name = string.Empty;
    [ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private readonly List<CribItem> _cribItems = new List<CribItem>();
    [ProtoMember(7, Name=@"cribItems", DataFormat = DataFormat.Default)]
    public List<CribItem> cribItems
    {
      get { return _cribItems; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

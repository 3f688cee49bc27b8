/*
 * Inventory is a protobuf-net message describing one stack of an item held by a player. It holds
 * ids, a quantity, two timestamps as longs, a display name, a category and an NPC id. Each backing
 * field starts at its DefaultValue, so unset fields cost nothing on the wire and read back as the
 * same defaults. For npcId that default is -1 rather than zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Inventory")]
  public class Inventory : IExtensible
  {
    private string _id = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// An empty string is the default and is not sent, so an empty playerId and a missing one look
    /// the same to the reader.
    /// </summary>
    private string _playerId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _itemId = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    /// <summary>
    /// Zero is the default, so an empty stack writes no tag 4 and still reads back as 0.
    /// </summary>
    private int _quantity = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"quantity", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// A varint long that is left out when 0; dateLastUpdated below follows the same rule.
    /// </summary>
    private long _dateCreated = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _dateLastUpdated = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"dateLastUpdated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateLastUpdated
    {
      get { return _dateLastUpdated; }
      set { _dateLastUpdated = value; }
    }
    private string _name = string.Empty;
    [ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _category = string.Empty;
    [ProtoMember(8, IsRequired = false, Name=@"category", DataFormat = DataFormat.Default), DefaultValue("")]
    public string category
    {
      get { return _category; }
      set { _category = value; }
    }
    /// <summary>
    /// The default is -1, so an inventory row with no NPC sends no tag 9 and reads back as -1. This
    /// also avoids the ten bytes a negative int takes as a two's-complement varint, while an id
    /// such as 5 costs one byte.
    /// </summary>
    private int _npcId = -1;
    [ProtoMember(9, IsRequired = false, Name=@"npcId", DataFormat = DataFormat.TwosComplement), DefaultValue((int)-1)]
    public int npcId
    {
      get { return _npcId; }
      set { _npcId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

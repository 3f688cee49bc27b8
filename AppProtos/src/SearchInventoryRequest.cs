/*
 * Describes an inventory search by playerId, npcId, a repeated itemIds list, a category string and
 * an index and pageSize page, at tags 2 to 7 after the optional payloadSecurity message. Fields
 * left at their defaults (empty strings, -1, an empty list, 0 and 10) are not written. A reader
 * restores the same defaults from the initializers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SearchInventoryRequest")]
  public class SearchInventoryRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private string _playerId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Because -1 is the default, it is never written. Any other negative npcId, such as -2, is
    /// written through TwosComplement as a ten-byte varint, while values from 0 to 127 take one
    /// byte.
    /// </summary>
    private int _npcId = -1;
    [ProtoMember(3, IsRequired = false, Name=@"npcId", DataFormat = DataFormat.TwosComplement), DefaultValue(-1)]
    public int npcId
    {
      get { return _npcId; }
      set { _npcId = value; }
    }
    /// <summary>
    /// Each id is its own tag 4 entry. Duplicates are kept as separate entries, and order is
    /// preserved.
    /// </summary>
    private readonly List<string> _itemIds = new List<string>();
    [ProtoMember(4, Name=@"itemIds", DataFormat = DataFormat.Default)]
    public List<string> itemIds
    {
      get { return _itemIds; }
    }
    private string _category = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"category", DataFormat = DataFormat.Default), DefaultValue("")]
    public string category
    {
      get { return _category; }
      set { _category = value; }
    }
    private int _index = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _pageSize = 10;
    [ProtoMember(7, IsRequired = false, Name=@"pageSize", DataFormat = DataFormat.TwosComplement), DefaultValue(10)]
    public int pageSize
    {
      get { return _pageSize; }
      set { _pageSize = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Groups a roomId and a playerId (tags 1 and 2) with a repeated CribItem list at tag 3. It shares
 * the CribItem element type with Room but lacks Room's id, name and timestamps.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RoomCribItem")]
  public class RoomCribItem : IExtensible
  {
    private string _roomId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private string _playerId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so protobuf-net adds decoded items to this instance. A message
    /// that repeats tag 3 twice yields two list entries, in order.
    /// </summary>
    private readonly List<CribItem> _cribItems = new List<CribItem>();
    [ProtoMember(3, Name=@"cribItems", DataFormat = DataFormat.Default)]
    public List<CribItem> cribItems
    {
      get { return _cribItems; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * ItemQuantity is a protobuf-net message naming one item, how many of it and an optional NPC id.
 * Its defaults are 1 and -1 rather than zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"ItemQuantity")]
  public class ItemQuantity : IExtensible
  {
    private string _itemId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    /// <summary>
    /// The default is 1. A line with quantity 1 sends no tag 2 and reads back as 1, while quantity
    /// 0 differs from the default and is written explicitly.
    /// </summary>
    private int _quantity = (int)1;
    [ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = DataFormat.TwosComplement), DefaultValue((int)1)]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// -1 is the default and is omitted. Other values are written as varints, and a negative one
    /// other than -1 would take ten bytes.
    /// </summary>
    private int _npc = -1;
    [ProtoMember(3, IsRequired = false, Name=@"npc", DataFormat = DataFormat.TwosComplement), DefaultValue((int)-1)]
    public int npc
    {
      get { return _npc; }
      set { _npc = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

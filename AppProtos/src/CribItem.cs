/*
 * Declares the CribItem message: a string itemId at field 1 and three ints, facing, posX and posY,
 * at fields 2 to 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"CribItem")]
  public class CribItem : IExtensible
  {
    private string _itemId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }
    /// <summary>
    /// This int and the two after it are written as plain varints, so 0 is left out as the default,
    /// 5 takes one byte, and a negative value such as -1 takes ten bytes.
    /// </summary>
    private int _facing = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"facing", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int facing
    {
      get { return _facing; }
      set { _facing = value; }
    }
    private int _posX = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int posX
    {
      get { return _posX; }
      set { _posX = value; }
    }
    private int _posY = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int posY
    {
      get { return _posY; }
      set { _posY = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Sends two ints, level (tag 2) and timezoneOffset (tag 3), beside the optional payloadSecurity
 * message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"StrangerMatchRequest")]
  public class StrangerMatchRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private int _level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// TwosComplement stores this as a plain varint, so 0 is omitted. A positive offset such as 60
    /// takes one byte, and a negative one such as -300 takes ten bytes. The code sets no unit.
    /// </summary>
    private int _timezoneOffset = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"timezoneOffset", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int timezoneOffset
    {
      get { return _timezoneOffset; }
      set { _timezoneOffset = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

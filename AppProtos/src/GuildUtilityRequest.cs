/*
 * GuildUtilityRequest is a protobuf-net request naming a guild and an operation on it, with two
 * free-form string arguments and a PayloadSecurity block. Every field is optional. A field holding
 * its default (null, empty string or SET_TO_PUBLIC) is left off the wire and reads back as that
 * same default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GuildUtilityRequest")]
  public class GuildUtilityRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private string _guildName = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default), DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    /// <summary>
    /// SET_TO_PUBLIC is both the starting value and the DefaultValue. A request for SET_TO_PUBLIC
    /// therefore sends no tag 3, and the receiver still reads SET_TO_PUBLIC; other values go out as
    /// a varint.
    /// </summary>
    private OperateType _type = OperateType.SET_TO_PUBLIC;
    [ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(OperateType.SET_TO_PUBLIC)]
    public OperateType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// An empty string equals the default and is not sent, so a receiver cannot tell an empty
    /// argument from a missing one; the same holds for arg1.
    /// </summary>
    private string _arg0 = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"arg0", DataFormat = DataFormat.Default), DefaultValue("")]
    public string arg0
    {
      get { return _arg0; }
      set { _arg0 = value; }
    }
    private string _arg1 = string.Empty;
    [ProtoMember(5, IsRequired = false, Name=@"arg1", DataFormat = DataFormat.Default), DefaultValue("")]
    public string arg1
    {
      get { return _arg1; }
      set { _arg1 = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

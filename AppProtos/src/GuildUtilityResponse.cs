/*
 * GuildUtilityResponse is a protobuf-net reply carrying a PayloadSecurity block, an optional Guild
 * snapshot and a GuildCode result. The guild stays null unless the sender sets one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GuildUtilityResponse")]
  public class GuildUtilityResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private Guild _guild = null;
    [ProtoMember(2, IsRequired = false, Name=@"guild", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Guild guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    /// <summary>
    /// SUCCESS is the default, so a successful reply carries no tag 3, and any reply missing the
    /// tag is read as SUCCESS.
    /// </summary>
    private GuildCode _retVal = GuildCode.SUCCESS;
    [ProtoMember(3, IsRequired = false, Name=@"retVal", DataFormat = DataFormat.TwosComplement), DefaultValue(GuildCode.SUCCESS)]
    public GuildCode retVal
    {
      get { return _retVal; }
      set { _retVal = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

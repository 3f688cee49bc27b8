/*
 * Returns a repeated Guild list at tag 2 and a GuildCode retVal at tag 3, plus the optional
 * payloadSecurity message. Status travels in retVal rather than in an Error message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SearchGuildResponse")]
  public class SearchGuildResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private readonly List<Guild> _guilds = new List<Guild>();
    [ProtoMember(2, Name=@"guilds", DataFormat = DataFormat.Default)]
    public List<Guild> guilds
    {
      get { return _guilds; }
    }
    /// <summary>
    /// SUCCESS is both the initializer and the default, so a success reply omits tag 3 and a reader
    /// with no tag 3 sees SUCCESS. Only other codes are written.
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

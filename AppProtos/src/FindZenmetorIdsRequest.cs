/*
 * Protobuf request carrying PayloadSecurity under tag 1 and a repeated SocialId list under tag 2,
 * with each entry written as its own length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindZenmetorIdsRequest")]
  public class FindZenmetorIdsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// There is no setter, so SocialId entries are added to the existing list, and every entry is
    /// serialized as a separate tag 2 record.
    /// </summary>
    private readonly List<SocialId> _socialIds = new List<SocialId>();
    [ProtoMember(2, Name=@"socialIds", DataFormat = DataFormat.Default)]
    public List<SocialId> socialIds
    {
      get { return _socialIds; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

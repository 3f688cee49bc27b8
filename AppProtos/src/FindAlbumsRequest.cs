/*
 * Declares the FindAlbumsRequest message: an optional PayloadSecurity at field 1 and a repeated
 * albumIds string list at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindAlbumsRequest")]
  public class FindAlbumsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The list has only a getter, so reading appends each incoming id and duplicates on the wire
    /// stay duplicated; each string is written as its own field-2 entry.
    /// </summary>
    private readonly List<string> _albumIds = new List<string>();
    [ProtoMember(2, Name=@"albumIds", DataFormat = DataFormat.Default)]
    public List<string> albumIds
    {
      get { return _albumIds; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

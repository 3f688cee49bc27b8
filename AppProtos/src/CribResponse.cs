/*
 * Declares the CribResponse message: a PayloadSecurity at field 1, a repeated int cribId at field
 * 2 and an Error at field 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"CribResponse")]
  public class CribResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The list has no setter, so reading adds each incoming element to this same list; without
    /// IsPacked, each int is written as its own field-2 entry, and an empty list writes nothing.
    /// </summary>
    private readonly List<int> _cribId = new List<int>();
    [ProtoMember(2, Name=@"cribId", DataFormat = DataFormat.TwosComplement)]
    public List<int> cribId
    {
      get { return _cribId; }
    }
    private Error _error = null;
    [ProtoMember(3, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

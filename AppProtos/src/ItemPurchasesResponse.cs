/*
 * ItemPurchasesResponse is a protobuf-net reply to a purchase. It carries a PayloadSecurity block,
 * an optional Error, a success flag and a repeated list of Currency entries. Defaults (null,
 * false, empty list) are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  
  [Serializable, ProtoContract(Name=@"ItemPurchasesResponse")]
  public class ItemPurchasesResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private Error _error = null;
    [ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    /// <summary>
    /// False is the default, so only a successful reply writes tag 3; a reply without it reads as
    /// unsuccessful.
    /// </summary>
    private bool _success = default(bool);
    [ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
  
    /// <summary>
    /// The list is readonly and getter-only, starting empty. Decoded Currency entries are appended
    /// to it, and an empty list writes no tag 4, so an empty list and a missing one look the same
    /// to the reader.
    /// </summary>
    private readonly List<Currency> _currencies = new List<Currency>();
    [ProtoMember(4, Name=@"currencies", DataFormat = DataFormat.Default)]
    public List<Currency> currencies
    {
      get { return _currencies; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

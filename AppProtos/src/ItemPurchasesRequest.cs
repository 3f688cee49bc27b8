/*
 * ItemPurchasesRequest is a protobuf-net request with a PayloadSecurity block and a repeated list
 * of ItemQuantity entries naming what to buy.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  
  [Serializable, ProtoContract(Name=@"ItemPurchasesRequest")]
  public class ItemPurchasesRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
  
    /// <summary>
    /// The list is readonly and getter-only, so it starts empty and is filled in place. The
    /// serializer appends each decoded entry, and an empty list writes nothing for tag 2.
    /// </summary>
    private readonly List<ItemQuantity> _items = new List<ItemQuantity>();
    [ProtoMember(2, Name=@"items", DataFormat = DataFormat.Default)]
    public List<ItemQuantity> items
    {
      get { return _items; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

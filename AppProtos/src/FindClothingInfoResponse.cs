/*
 * Declares the FindClothingInfoResponse message: a PayloadSecurity at field 1, an Error at field 2
 * and a repeated list of ZenmetorIdClothing messages at field 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindClothingInfoResponse")]
  public class FindClothingInfoResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Stays null when field 2 is absent, which is how a reply without an Error reads back.
    /// </summary>
    private Error _error = null;
    [ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    /// <summary>
    /// The list has only a getter, so each ZenmetorIdClothing read is appended in wire order, and
    /// an empty list writes nothing.
    /// </summary>
    private readonly List<ZenmetorIdClothing> _zenmetorIdClothings = new List<ZenmetorIdClothing>();
    [ProtoMember(3, Name=@"zenmetorIdClothings", DataFormat = DataFormat.Default)]
    public List<ZenmetorIdClothing> zenmetorIdClothings
    {
      get { return _zenmetorIdClothings; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Declares the FindClothingInfoRequest message: an optional PayloadSecurity at field 1 and a
 * repeated zenmetorIds string list at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindClothingInfoRequest")]
  public class FindClothingInfoRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The list has only a getter and reading fills it by appending, one id per field-2 entry, so
    /// reading into an existing instance adds to the ids already there.
    /// </summary>
    private readonly List<string> _zenmetorIds = new List<string>();
    [ProtoMember(2, Name=@"zenmetorIds", DataFormat = DataFormat.Default)]
    public List<string> zenmetorIds
    {
      get { return _zenmetorIds; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

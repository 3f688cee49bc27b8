/*
 * Returns a repeated Room list at tag 3 alongside the optional payloadSecurity and error messages.
 * The rooms tag here differs from tag 2 in SaveCribItemRequest, so the two classes cannot read
 * each other's bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SaveCribItemResponse")]
  public class SaveCribItemResponse : IExtensible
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
    /// Filled in place on read. A reply may hold both an error and rooms, since nothing here ties
    /// one to the other.
    /// </summary>
    private readonly List<Room> _rooms = new List<Room>();
    [ProtoMember(3, Name=@"rooms", DataFormat = DataFormat.Default)]
    public List<Room> rooms
    {
      get { return _rooms; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

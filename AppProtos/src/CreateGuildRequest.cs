/*
 * Declares the CreateGuildRequest message for protobuf-net: a nested PayloadSecurity at field 1,
 * name and desc strings at fields 2 and 3, and an isPublic flag at field 4, with unknown fields
 * carried through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"CreateGuildRequest")]
  public class CreateGuildRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// A member equal to its DefaultValue is not written, so an empty name or desc and a false
    /// isPublic put no bytes on the wire and read back as these same initial values.
    /// </summary>
    private string _name = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default), DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _desc = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default), DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    private bool _isPublic = default(bool);
    [ProtoMember(4, IsRequired = false, Name=@"isPublic", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool isPublic
    {
      get { return _isPublic; }
      set { _isPublic = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * IapAttribute is a protobuf-net message pairing two strings, type and value. Both default to
 * empty and are omitted from the wire when empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"IapAttribute")]
  public class IapAttribute : IExtensible
  {
    private string _type = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.Default), DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The property is itself named value. Inside its setter, value is the implicit setter argument
    /// rather than the property, so the assignment stores the incoming string.
    /// </summary>
    private string _value = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default), DefaultValue("")]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

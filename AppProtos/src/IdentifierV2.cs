/*
 * IdentifierV2 is a protobuf-net message holding two optional IapAttribute sub-messages, one for
 * the device and one for the user. Both are null by default and left off the wire when null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"IdentifierV2")]
  public class IdentifierV2 : IExtensible
  {
    /// <summary>
    /// A non-null attribute whose strings are both empty is still written, as a tag with an empty
    /// body. The reader then gets an instance rather than null.
    /// </summary>
    private IapAttribute _deviceAttribute = null;
    [ProtoMember(1, IsRequired = false, Name=@"deviceAttribute", DataFormat = DataFormat.Default), DefaultValue(null)]
    public IapAttribute deviceAttribute
    {
      get { return _deviceAttribute; }
      set { _deviceAttribute = value; }
    }
    private IapAttribute _userAttribute = null;
    [ProtoMember(2, IsRequired = false, Name=@"userAttribute", DataFormat = DataFormat.Default), DefaultValue(null)]
    public IapAttribute userAttribute
    {
      get { return _userAttribute; }
      set { _userAttribute = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

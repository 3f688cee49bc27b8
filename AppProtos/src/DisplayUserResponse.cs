using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  /// <summary>
  /// Both error and user are optional members and stay null unless their tags were decoded.
  /// </summary>
  [Serializable, ProtoContract(Name=@"DisplayUserResponse")]
  public class DisplayUserResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// A null error means tag 2 was absent; the default null is never written.
    /// </summary>
    private Error _error = null;
    [ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    /// <summary>
    /// Tag 3; a null user is omitted when writing.
    /// </summary>
    private User _user = null;
    [ProtoMember(3, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default), DefaultValue(null)]
    public User user
    {
      get { return _user; }
      set { _user = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

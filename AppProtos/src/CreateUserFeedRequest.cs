/*
 * Declares the CreateUserFeedRequest message, which holds an optional PayloadSecurity at field 1
 * and a UserFeed at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"CreateUserFeedRequest")]
  public class CreateUserFeedRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// While null, the feed is not written at all, and a reader that sees no field 2 keeps it null.
    /// </summary>
    private UserFeed _feed = null;
    [ProtoMember(2, IsRequired = false, Name=@"feed", DataFormat = DataFormat.Default), DefaultValue(null)]
    public UserFeed feed
    {
      get { return _feed; }
      set { _feed = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

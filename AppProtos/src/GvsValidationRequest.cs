/*
 * GvsValidationRequest is a protobuf-net request wrapping a PayloadSecurity block and two optional
 * store-specific purchase validation requests. Each nested request is null by default and is
 * written only when set.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GvsValidationRequest")]
  public class GvsValidationRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The App Store and Google Play requests are independent fields. Nothing here makes them
    /// mutually exclusive, so both, one or neither may arrive set.
    /// </summary>
    private AppstoreIapValidationRequest _appstoreIapValidationRequest = null;
    [ProtoMember(2, IsRequired = false, Name=@"appstoreIapValidationRequest", DataFormat = DataFormat.Default), DefaultValue(null)]
    public AppstoreIapValidationRequest appstoreIapValidationRequest
    {
      get { return _appstoreIapValidationRequest; }
      set { _appstoreIapValidationRequest = value; }
    }
    private GoogleplayIapValidationRequest _googleplayIapValidationRequest = null;
    [ProtoMember(3, IsRequired = false, Name=@"googleplayIapValidationRequest", DataFormat = DataFormat.Default), DefaultValue(null)]
    public GoogleplayIapValidationRequest googleplayIapValidationRequest
    {
      get { return _googleplayIapValidationRequest; }
      set { _googleplayIapValidationRequest = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Sends a deviceType enum value (tag 2) and a deviceToken string (tag 3), optionally preceded by
 * payloadSecurity at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RegPushRequest")]
  public class RegPushRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// IPHONE is both the initial value and the declared default, so it is never written. A reader
    /// that gets no tag 2 sees IPHONE, and only other device types take bytes on the wire.
    /// </summary>
    private DeviceType _deviceType = DeviceType.IPHONE;
    [ProtoMember(2, IsRequired = false, Name=@"deviceType", DataFormat = DataFormat.TwosComplement), DefaultValue(DeviceType.IPHONE)]
    public DeviceType deviceType
    {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    /// <summary>
    /// An empty token is left out of the bytes like any other default string.
    /// </summary>
    private string _deviceToken = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"deviceToken", DataFormat = DataFormat.Default), DefaultValue("")]
    public string deviceToken
    {
      get { return _deviceToken; }
      set { _deviceToken = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

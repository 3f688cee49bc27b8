/*
 * GvsValidationResponse is a protobuf-net reply that reports the outcome of a purchase validation.
 * It carries an optional Error, a success flag, an ErrorCode and two currency amounts, alongside a
 * PayloadSecurity block. Fields left at their defaults are omitted and read back as those
 * defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GvsValidationResponse")]
  public class GvsValidationResponse : IExtensible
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
    /// False is the default, so only a successful reply writes tag 3; a missing tag reads as
    /// failure.
    /// </summary>
    private bool _success = default(bool);
    [ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// Because BAD_REQUEST_PARAM is the default, a sender that sets it writes nothing for tag 4.
    /// Any message lacking the tag, successful or not, reads back with this code.
    /// </summary>
    private ErrorCode _gvsErrorCode = ErrorCode.BAD_REQUEST_PARAM;
    [ProtoMember(4, IsRequired = false, Name=@"gvsErrorCode", DataFormat = DataFormat.TwosComplement), DefaultValue(ErrorCode.BAD_REQUEST_PARAM)]
    public ErrorCode gvsErrorCode
    {
      get { return _gvsErrorCode; }
      set { _gvsErrorCode = value; }
    }
    /// <summary>
    /// Zero is the default and is not written. Any other value, including a negative one, goes out
    /// as a two's-complement varint; a negative long takes ten bytes. softCurrency below behaves
    /// the same way.
    /// </summary>
    private long _hardCurrency = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"hardCurrency", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long hardCurrency
    {
      get { return _hardCurrency; }
      set { _hardCurrency = value; }
    }
    private long _softCurrency = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"softCurrency", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long softCurrency
    {
      get { return _softCurrency; }
      set { _softCurrency = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

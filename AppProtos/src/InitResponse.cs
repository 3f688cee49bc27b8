/*
 * InitResponse is a protobuf-net reply giving two URL strings, a server time as a long and an
 * optional Error. Fields at their defaults (empty, zero, null) are omitted and read back
 * unchanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"InitResponse")]
  public class InitResponse : IExtensible
  {
    private string _appURL = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"appURL", DataFormat = DataFormat.Default), DefaultValue("")]
    public string appURL
    {
      get { return _appURL; }
      set { _appURL = value; }
    }
    private string _gamedataURL = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"gamedataURL", DataFormat = DataFormat.Default), DefaultValue("")]
    public string gamedataURL
    {
      get { return _gamedataURL; }
      set { _gamedataURL = value; }
    }
    /// <summary>
    /// Zero is the default and is not written, so a reader cannot tell a server time of 0 from one
    /// that was never set.
    /// </summary>
    private long _serverTime = default(long);
    [ProtoMember(3, IsRequired = false, Name=@"serverTime", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    /// <summary>
    /// Null unless set. A non-null Error is written as a nested message at tag 4, so a reader can
    /// test this field for null to detect an error.
    /// </summary>
    private Error _error = null;
    [ProtoMember(4, IsRequired = false, Name=@"error", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

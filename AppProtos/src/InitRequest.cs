/*
 * InitRequest is a protobuf-net message carrying a client's game version string, its operating
 * system as an OsEnum and a checksum string. Empty strings and the iOS value are defaults, so they
 * are not written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"InitRequest")]
  public class InitRequest : IExtensible
  {
    private string _gameVersion = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"gameVersion", DataFormat = DataFormat.Default), DefaultValue("")]
    public string gameVersion
    {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }
    /// <summary>
    /// iOS is the default, so a request from iOS omits tag 2, and a reader missing the tag treats
    /// the client as iOS.
    /// </summary>
    private OsEnum _os = OsEnum.iOS;
    [ProtoMember(2, IsRequired = false, Name=@"os", DataFormat = DataFormat.TwosComplement), DefaultValue(OsEnum.iOS)]
    public OsEnum os
    {
      get { return _os; }
      set { _os = value; }
    }
    private string _checksum = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"checksum", DataFormat = DataFormat.Default), DefaultValue("")]
    public string checksum
    {
      get { return _checksum; }
      set { _checksum = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

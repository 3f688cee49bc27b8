/*
 * Pairs a player's zenmetorId and username with a currentClothing byte blob in protobuf-net form,
 * with unknown fields kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"ZenmetorIdClothing")]
  public class ZenmetorIdClothing : IExtensible
  {
    private string _zenmetorId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    /// <summary>
    /// Null by default and then omitted; the bytes pass through unparsed. The blob is field 2 and
    /// the username field 3, so any new member needs an unused number, 4 or above here.
    /// </summary>
    private byte[] _currentClothing = null;
    [ProtoMember(2, IsRequired = false, Name=@"currentClothing", DataFormat = DataFormat.Default), DefaultValue(null)]
    public byte[] currentClothing
    {
      get { return _currentClothing; }
      set { _currentClothing = value; }
    }
    private string _username = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default), DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

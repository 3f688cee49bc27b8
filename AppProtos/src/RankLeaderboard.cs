/*
 * Declares a protobuf-net message pairing a key string on tag 1 with a repeated albumIds list on
 * tag 2, plus unknown-field storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RankLeaderboard")]
  public class RankLeaderboard : IExtensible
  {
    private string _key = string.Empty;
    /// <summary>
    /// An empty key is the default and is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = DataFormat.Default), DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private readonly List<string> _albumIds = new List<string>();
    /// <summary>
    /// Never null. Decoded ids are appended in wire order.
    /// </summary>
    [ProtoMember(2, Name=@"albumIds", DataFormat = DataFormat.Default)]
    public List<string> albumIds
    {
      get { return _albumIds; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

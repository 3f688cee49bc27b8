/*
 * Pairs a gludId string (tag 1) with a repeated list of Album messages (tag 2), and is the item
 * type repeated inside RecentAlbumsResponse.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RecentAlbums")]
  public class RecentAlbums : IExtensible
  {
    /// <summary>
    /// Starts as an empty string, which DefaultValue("") also marks as the default, so an empty id
    /// is left out of the serialized bytes.
    /// </summary>
    private string _gludId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"gludId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string gludId
    {
      get { return _gludId; }
      set { _gludId = value; }
    }
    private readonly List<Album> _albums = new List<Album>();
    [ProtoMember(2, Name=@"albums", DataFormat = DataFormat.Default)]
    public List<Album> albums
    {
      get { return _albums; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

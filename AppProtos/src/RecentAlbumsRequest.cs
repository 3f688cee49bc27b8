/*
 * Builds a request that lists zenmetorIds (tag 2) and asks for an album count (tag 3), with the
 * optional payloadSecurity message at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RecentAlbumsRequest")]
  public class RecentAlbumsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private readonly List<string> _zenmetorIds = new List<string>();
    [ProtoMember(2, Name=@"zenmetorIds", DataFormat = DataFormat.Default)]
    public List<string> zenmetorIds
    {
      get { return _zenmetorIds; }
    }
    /// <summary>
    /// The initializer and DefaultValue(5) must agree. protobuf-net skips writing 5, and a reader
    /// that never sees tag 3 keeps the initializer's 5. So numberOfAlbums = 5 sends no bytes yet
    /// still arrives as 5, while 3 is written as a one-byte varint.
    /// </summary>
    private int _numberOfAlbums = 5;
    [ProtoMember(3, IsRequired = false, Name=@"numberOfAlbums", DataFormat = DataFormat.TwosComplement), DefaultValue(5)]
    public int numberOfAlbums
    {
      get { return _numberOfAlbums; }
      set { _numberOfAlbums = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

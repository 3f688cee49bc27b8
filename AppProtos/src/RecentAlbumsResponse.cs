/*
 * Carries a repeated list of RecentAlbums groups (tag 2), each pairing a gludId with its albums,
 * after an optional payloadSecurity message at tag 1. It declares no error field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RecentAlbumsResponse")]
  public class RecentAlbumsResponse : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Filled in place on read because the field is readonly. Callers add groups through the
    /// getter.
    /// </summary>
    private readonly List<RecentAlbums> _recentAlbums = new List<RecentAlbums>();
    [ProtoMember(2, Name=@"recentAlbums", DataFormat = DataFormat.Default)]
    public List<RecentAlbums> recentAlbums
    {
      get { return _recentAlbums; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Asks the server to insert or update albums: the albums list goes out with an optional
 * payloadSecurity and an int updateNames, in protobuf-net's format.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"UpsertAlbumsRequest")]
  public class UpsertAlbumsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Getter-only list that is never null; each album is written as its own field-2 entry in list
    /// order.
    /// </summary>
    private readonly List<Album> _albums = new List<Album>();
    [ProtoMember(2, Name=@"albums", DataFormat = DataFormat.Default)]
    public List<Album> albums
    {
      get { return _albums; }
    }
    /// <summary>
    /// Omitted when 0, as 0 is the DefaultValue; a request without field 3 reads back as 0.
    /// </summary>
    private int _updateNames = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"updateNames", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int updateNames
    {
      get { return _updateNames; }
      set { _updateNames = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

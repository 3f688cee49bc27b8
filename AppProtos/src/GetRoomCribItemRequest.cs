/*
 * Protobuf request with PayloadSecurity under tag 1, a single playerId string under tag 2 and a
 * repeated roomId list under tag 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"GetRoomCribItemRequest")]
  public class GetRoomCribItemRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Omitted from the output while it equals string.Empty.
    /// </summary>
    private string _playerId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Although the name is singular, this is a repeated field: each room id added becomes a
    /// separate tag 3 string, and an empty list sends none.
    /// </summary>
    private readonly List<string> _roomId = new List<string>();
    [ProtoMember(3, Name=@"roomId", DataFormat = DataFormat.Default)]
    public List<string> roomId
    {
      get { return _roomId; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

/*
 * Protobuf message pairing a zenmetorId string under tag 1 with an OnlineStatus enum value under
 * tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FriendsOnlineStatus")]
  public class FriendsOnlineStatus : IExtensible
  {
    private string _zenmetorId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    /// <summary>
    /// Starts at ONLINE, which is also the declared default, so ONLINE is not written and an absent
    /// tag 2 reads back as ONLINE; only other statuses take bytes on the wire.
    /// </summary>
    private OnlineStatus _status = OnlineStatus.ONLINE;
    [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement), DefaultValue(OnlineStatus.ONLINE)]
    public OnlineStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

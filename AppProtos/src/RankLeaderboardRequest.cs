/*
 * Declares a protobuf-net request message holding an optional PayloadSecurity submessage on tag 1
 * and a repeated list of RankLeaderboard submessages on tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RankLeaderboardRequest")]
  public class RankLeaderboardRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    /// <summary>
    /// Starts null and stays null after reading unless tag 1 is present.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private readonly List<RankLeaderboard> _rankLeaderboard = new List<RankLeaderboard>();
    /// <summary>
    /// Never null. Each decoded RankLeaderboard is appended.
    /// </summary>
    [ProtoMember(2, Name=@"rankLeaderboard", DataFormat = DataFormat.Default)]
    public List<RankLeaderboard> rankLeaderboard
    {
      get { return _rankLeaderboard; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
